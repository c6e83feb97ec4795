/*
 * Keeps four byte options and copies them into a block on the unmanaged heap so they can be passed
 * as a pointer. GetPointer builds the private four-byte struct from the option properties, frees
 * any block it made earlier and allocates a new one, so only the latest block is live.
 * DeletePointer, Dispose and the finalizer all release that block.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium.Enums;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal class FPDF_ACTION : IMarshalableStruct, IDisposable
    {
        private fpdf_action_t _data;
        private byte _option1;
        private byte _option2;
        private byte _option3;
        private byte _option4;

        public static implicit operator IntPtr(FPDF_ACTION settings) => settings.GetPointer();
        public byte Option1 { get => _option1; set => _option1 = value; }
        public byte Option2 { get => _option2; set => _option2 = value; }
        public byte Option3 { get => _option3; set => _option3 = value; }
        public byte Option4 { get => _option4; set => _option4 = value; }

        private IntPtr _pointer = IntPtr.Zero;

        public FPDF_ACTION()
        {
            Option1 = 0;
            Option2 = 0;
            Option3 = 0;
            // Option4 starts from Ln.BLALEVT while the first three start at zero; callers can
            // change all four before asking for a pointer.
            Option4 = Ln.BLALEVT;
        }

        ~FPDF_ACTION() => Dispose();

        public void Dispose()
        {
            DeletePointer();
            GC.SuppressFinalize(this);
        }

        public IntPtr GetPointer()
        {
            // Freeing first means a pointer from an earlier call, including one from the implicit
            // IntPtr conversion, is invalid once this runs.
            DeletePointer();

            var dataObject = new fpdf_action_t
            {
                m_Option1 = Option1,
                m_Option2 = Option2,
                m_Option3 = Option3,
                m_Option4 = Option4
            };

            _data = dataObject;
            var newPointer = Marshal.AllocHGlobal(Marshal.SizeOf(_data));
            _pointer = newPointer;
            Marshal.StructureToPtr(_data, newPointer, false);
            return newPointer;
        }

        public void DeletePointer()
        {
            if (_pointer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_pointer);
            }

            _pointer = IntPtr.Zero;
        }

        private struct fpdf_action_t
        {
            internal byte m_Option1;
            internal byte m_Option2;
            internal byte m_Option3;
            internal byte m_Option4;
        }
    }
}
