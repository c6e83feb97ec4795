/*
 * Moves a list of floats and one flag between managed code and a native vjrtxm struct. The
 * constructors fill them either from another vjrtvz or by copying them out of a struct at a native
 * address. GetPointer goes the other way: it frees the float buffer from its previous call,
 * allocates a new one, and writes the struct to a caller-supplied address or to new memory.
 */
using IronOcr;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Abstractions.Pdf;
using vVGyBf3R9sj0e3mpOARzX1VoxMqhhA2yi9OgFH3ScN45FHMqPkKTTCgznRt9d;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal class MarshaledFloatSettings : vjrtvz, IMarshalableStruct, System.IDisposable
    {
        private nint pointer = System.IntPtr.Zero;
        internal MarshaledFloatSettings(vjrtvz source)
        {
            floatValues = source.vbekax;
            boolValue = source.vbekay;
        }
        /// <summary>
        /// Only the struct at structPointer is read; documentId is not used.
        /// </summary>
        internal MarshaledFloatSettings(IDocumentId documentId, nint structPointer)
        {
            vjrtxm native = Marshal.PtrToStructure<vjrtxm>(structPointer);
            boolValue = native.epfbaj != 0;

            // A zero count and a null array pointer both give an empty list, so this constructor
            // never leaves vbekax null.
            if (native.epfbai > 0 && native.epfbak != System.IntPtr.Zero)
            {
                float[] values = new float[native.epfbai];
                Marshal.Copy(native.epfbak, values, 0, (int)(native.epfbai));
                floatValues = values;
            }
            else
                floatValues = new List<float>();
        }

        /// <summary>
        /// Each conversion calls GetPointer, so it rebuilds the native float buffer and returns a
        /// freshly written address.
        /// </summary>
        public static implicit operator nint(MarshaledFloatSettings settings)
        {
            return settings.GetPointer();
        }

        bool usesExternalPointer;
        vjrtxm nativeSettings;
        private readonly IReadOnlyList<float> floatValues;
        private readonly bool boolValue;

        public IReadOnlyList<float> vbekax => floatValues;

        public bool vbekay => boolValue;

        public nint GetPointer(nint? ptr = null)
        {
            DeletePointer();
            FreeNativeValues();
            vjrtxm settings;
            // Setting epfbal to 1 records that this method built the struct, which
            // FreeNativeValues checks before freeing epfbak.
            settings.epfbal = 1;
            settings.epfbaj = (vbekay) ? 1 : 0;
            // The count is stored as uint; with 3 floats, epfbak gets 3 × 4 = 12 bytes.
            settings.epfbai = (uint)vbekax.Count;
            if ((vbekax.Count > 0))
            {
                // Allocate unmanaged memory and copy all float values.
                settings.epfbak = Marshal.AllocHGlobal(Marshal.SizeOf(default(float))
                    * vbekax.Count);
                Marshal.Copy(vbekax.ToArray(), 0, settings.epfbak, vbekax.Count);
            }
            else
            {
                settings.epfbak = System.IntPtr.Zero;
            }

            nativeSettings = settings;
            // With ptr given, the struct is written into memory the caller owns rather than a new
            // allocation.
            usesExternalPointer = ptr != null;
            if (ptr == null)
                ptr = Marshal.AllocHGlobal(Marshal.SizeOf(settings));
            pointer = ptr.Value;
            Marshal.StructureToPtr(settings, ptr.Value, false);
            return ptr.Value;
        }

        public void DeletePointer()
        {
        }

        public void Dispose() => DeletePointer();

        internal void FreeNativeValues()
        {
            // A default nativeSettings has epfbal 0, so the first GetPointer call frees nothing.
            if (nativeSettings.epfbal == 0)
                return; // never allocated

            if (nativeSettings.epfbak != System.IntPtr.Zero)
                Marshal.FreeHGlobal(nativeSettings.epfbak);
            nativeSettings.epfbak = System.IntPtr.Zero;
        }
    }
}
