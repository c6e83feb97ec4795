/*
 * Copies and fills raw memory blocks through pointers. On Windows, both operations go to memcpy
 * and memset exported from ntdll.dll. On other platforms, a managed loop moves the bulk of the
 * block as 32-bit words and then finishes the leftover bytes one at a time. The IntPtr overloads
 * convert their arguments to byte pointers, delegate to the pointer versions and return the
 * destination they were given, as memcpy and memset do.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    internal static class ugsxdi
    {
        #region Block Unexposed Pointer memory operations

        /// <summary>
        /// Cdecl matches the C runtime calling convention of memcpy and memset, and the pointer
        /// they return is the destination argument.
        /// </summary>
        [DllImport("ntdll.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe byte* NativeMemoryCopy(byte* destination, byte* source, int count);

        [DllImport("ntdll.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe byte* NativeMemorySet(byte* destination, int value, int count);

        /// <summary>
        /// Lets callers that hold IntPtr handles copy memory; the pointer result of the copy is not
        /// needed because the destination is returned directly.
        /// </summary>
        public static unsafe System.IntPtr bkmpns(System.IntPtr destination, System.IntPtr source, int count)
        {
            bkmpnt((byte*)destination.ToPointer(), (byte*)source.ToPointer(), count);
            return destination;
        }

        public static unsafe byte* bkmpnt(byte* destination, byte* source, int count)
        {
            // The platform check runs on every call, so each copy picks its path independently.
            if (NativeLibraryLoader.RuntimeInformation.IsOSPlatform(NativeLibraryLoader.OSPlatform.Windows))
            {
                return NativeMemoryCopy(destination, source, count);
            }

            // Splits the count into a number of whole 32-bit words and a leftover byte count,
            // using the shift and mask values supplied by ugszaq.ydkbom.
            var wordCount = count >> ugszaq.ydkbom(3);
            var byteCount = count & ugszaq.ydkbom(4);

            var destinationWords = (uint*)destination;
            var sourceWords = (uint*)source;

            // Source and destination advance in lockstep, so after this loop both point just past
            // the last word copied.
            for (; wordCount != 0; wordCount -= ugszaq.ydkbom(0))
            {
                *destinationWords = *sourceWords;
                destinationWords = (uint*)((byte*)destinationWords + ugszaq.ydkbom(5));
                sourceWords = (uint*)((byte*)sourceWords + ugszaq.ydkbom(5));
            }

            // The byte loop resumes from where the word loop stopped, reusing the final word
            // pointers as byte pointers.
            var destinationBytes = (byte*)destinationWords;
            var sourceBytes = (byte*)sourceWords;

            for (; byteCount != 0; byteCount -= ugszaq.ydkbom(0))
            {
                *destinationBytes = *sourceBytes;
                destinationBytes += ugszaq.ydkbom(0);
                sourceBytes += ugszaq.ydkbom(0);
            }

            return destination;
        }

        /// <summary>
        /// IntPtr counterpart of the fill routine; like the copy wrapper, it returns the
        /// destination it was given.
        /// </summary>
        public static unsafe System.IntPtr bkmpnu(System.IntPtr destination, int value, int count)
        {
            bkmpnv((byte*)destination.ToPointer(), value, count);
            return destination;
        }

        /// <summary>
        /// Fills a buffer with a byte value
        /// </summary>
        /// <param name="destination">Destination</param>
        /// <param name="value">Byte value</param>
        /// <param name="count">Number of bytes</param>
        public static unsafe byte* bkmpnv(byte* destination, int value, int count)
        {
            if (NativeLibraryLoader.RuntimeInformation.IsOSPlatform(NativeLibraryLoader.OSPlatform.Windows))
            {
                return NativeMemorySet(destination, value, count);
            }

            var wordCount = count >> ugszaq.ydkbom(3);
            var byteCount = count & ugszaq.ydkbom(4);

            // Only the low byte of value is used, as memset does, so a value of 0x1AB fills with
            // 0xAB.
            var fillByte = (byte)value;
            var destinationWords = (uint*)destination;

            // Repeating the byte in all four lanes lets each word store write four copies at once;
            // for a fill byte of 0xAB the word becomes 0xABABABAB.
            var fillWord = (uint)(fillByte | fillByte << 8 | fillByte << 16 | fillByte << 24);

            for (; wordCount != 0; wordCount -= ugszaq.ydkbom(0))
            {
                *destinationWords = fillWord;
                destinationWords = (uint*)((byte*)destinationWords + ugszaq.ydkbom(5));
            }

            var destinationBytes = (byte*)destinationWords;

            for (; byteCount != 0; byteCount -= ugszaq.ydkbom(0))
            {
                *destinationBytes = fillByte;
                destinationBytes += ugszaq.ydkbom(0);
            }

            return destination;
        }
        #endregion
    }
}
