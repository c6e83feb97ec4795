/*
 * Packs four colour bytes into a small block of unmanaged memory for native calls. GetPointer
 * copies the Blue, Green, Red and Transparency properties into a four-byte struct, allocates
 * global memory for it and returns the address. DeletePointer frees that block. Only one block is
 * tracked at a time, and each GetPointer call frees the previous one first, so an earlier pointer
 * must not be used after a later call. Dispose or the finalizer releases the last block.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents the construction and disposal of a windows bitmap.
    /// </summary>
    internal class WindowsBitmap : IMarshalableStruct, IDisposable
    {
        /// <summary>
        /// The fields are laid out sequentially, so the native bytes come out in the order Blue,
        /// Green, Red, Transparency.
        /// </summary>
        internal struct SendIntType
        {
            internal byte Base;
            internal byte theFirstOne;
            internal byte theSecond;
            internal byte theThird;
        }

        private SendIntType MyStruct;
        private byte _Blue;
        private byte _Green;
        private byte _Red;
        private byte _Transparency;

        /// <summary>
        /// Each conversion allocates a new block through GetPointer and frees any block returned
        /// before it.
        /// </summary>
        public static implicit operator IntPtr(WindowsBitmap settings) => settings.GetPointer();

        public byte Blue
        {
            get { return _Blue; }
            set { _Blue = value; }
        }


        public byte Green
        {
            get { return _Green; }
            set { _Green = value; }
        }


        public byte Red
        {
            get { return _Red; }
            set { _Red = value; }
        }


        public byte Transparency
        {
            get { return _Transparency; }
            set { _Transparency = value; }
        }

        private IntPtr _MyStructPtr = IntPtr.Zero;
        public WindowsBitmap()
        {
            Blue = 0;
            Green = 0;
            Red = 0;
            // New instances start with all colour bytes zero and Transparency 105 until callers
            // set other values.
            Transparency = 105;
        }

        ~WindowsBitmap()
        {
            Dispose();
        }

        public void Dispose()
        {
            DeletePointer();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the pointer.
        /// </summary>
        /// <param name="nativeData">The native data.</param>
        public IntPtr GetPointer(IntPtr? nativeData = default(IntPtr?))
        {
            DeletePointer();
            MyStruct = new SendIntType
            {
                Base = this.Blue,
                theFirstOne = this.Green,
                theSecond = this.Red,
                theThird = this.Transparency
            };
            // Marshal.SizeOf of the four-byte struct gives a four-byte allocation, and any
            // nativeData value the caller passed is replaced.
            nativeData = Marshal.AllocHGlobal(Marshal.SizeOf(MyStruct));
            _MyStructPtr = nativeData.Value;
            Marshal.StructureToPtr(MyStruct, nativeData.Value, false);
            return nativeData.Value;
        }

        /// <summary>
        /// Deletes the pointer.
        /// </summary>
        public void DeletePointer()
        {
            // The zero check stops repeated calls from Dispose, the finalizer and GetPointer from
            // freeing the same block twice.
            if (_MyStructPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_MyStructPtr);
            }
            _MyStructPtr = IntPtr.Zero;
        }
    }
}
