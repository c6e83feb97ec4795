/*
 * Provides raw byte copy and fill on unmanaged pointers. On Windows both operations go to the
 * memcpy and memset exported by ntdll.dll. On other platforms a managed loop moves whole uint
 * words first and then the leftover bytes. The IntPtr overloads unwrap to byte pointers, call the
 * pointer versions and return the destination. Callers must supply buffers of at least count
 * bytes, and copy ranges must not overlap.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Assets.Extensions
{
    internal static class UnsafeMemory
    {
        // ------------------ Memory Copy
        [DllImport("ntdll.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe byte* NativeCopy(byte* destination, byte* source, int count);

        [DllImport("ntdll.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe byte* NativeSet(byte* destination, int value, int count);

        public static unsafe IntPtr Copy(IntPtr destination, IntPtr source, int count)
        {
            Copy((byte*)destination.ToPointer(), (byte*)source.ToPointer(), count);
            return destination;
        }

        public static unsafe byte* Copy(byte* destination, byte* source, int count)
        {
            // The platform check runs on every call. P/Invoke binds lazily, so the ntdll entry
            // points are only resolved when this branch is taken on Windows.
            if (NativeLibraryLoader.RuntimeInformation.IsOSPlatform(NativeLibraryLoader.OSPlatform.Windows))
            {
                return NativeCopy(destination, source, count);
            }

            // Splits count into a number of whole uint words and a leftover byte count, both
            // derived from tlqbmv.cxgscu values.
            int words = count >> tlqbmv.cxgscu(20);
            int remainder = count & tlqbmv.cxgscu(5);
            uint* destinationWord = (uint*)destination;
            uint* sourceWord = (uint*)source;
            while (words != 0)
            {
                words -= tlqbmv.cxgscu(0);
                *destinationWord = *sourceWord;
                // Advances each pointer through a byte* cast by a tlqbmv.cxgscu value, not by
                // uint* arithmetic.
                destinationWord = (uint*)((byte*)destinationWord + tlqbmv.cxgscu(18));
                sourceWord = (uint*)((byte*)sourceWord + tlqbmv.cxgscu(18));
            }

            byte* destinationByte = (byte*)destinationWord;
            byte* sourceByte = (byte*)sourceWord;
            while (remainder != 0)
            {
                remainder -= tlqbmv.cxgscu(0);
                *destinationByte = *sourceByte;
                destinationByte += tlqbmv.cxgscu(0);
                sourceByte += tlqbmv.cxgscu(0);
            }
            return destination;
        }

        public static unsafe IntPtr Set(IntPtr destination, int value, int count)
        {
            Set((byte*)destination.ToPointer(), value, count);
            return destination;
        }

        public static unsafe byte* Set(byte* destination, int value, int count)
        {
            if (NativeLibraryLoader.RuntimeInformation.IsOSPlatform(NativeLibraryLoader.OSPlatform.Windows))
            {
                return NativeSet(destination, value, count);
            }

            int words = count >> tlqbmv.cxgscu(20);
            int remainder = count & tlqbmv.cxgscu(5);
            // ORs value with shifted copies of itself to form the word written by each store; the
            // tail loop writes only the low byte of value.
            uint pattern = (uint)(value | value << tlqbmv.cxgscu(77) | value << tlqbmv.cxgscu(122));
            byte fillByte = (byte)value;
            uint* destinationWord = (uint*)destination;
            while (words != 0)
            {
                words -= tlqbmv.cxgscu(0);
                *destinationWord = pattern;
                destinationWord = (uint*)((byte*)destinationWord + tlqbmv.cxgscu(18));
            }

            byte* destinationByte = (byte*)destinationWord;
            while (remainder != 0)
            {
                remainder -= tlqbmv.cxgscu(0);
                *destinationByte = fillByte;
                destinationByte += tlqbmv.cxgscu(0);
            }
            return destination;
        }
    }
}
