/*
 * Converts between managed strings and unmanaged null-terminated byte strings in a chosen
 * encoding. StringToPtr encodes into new unmanaged memory ending in a zero byte, and PtrToString
 * decodes as many bytes as GetNullTerminatedLength counts before the first zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal static class IntPtrExtensions
    {
        /// <summary>
        /// Create an unmanaged null terminated string e.g. C-String
        /// </summary>
        /// <param name="str"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static IntPtr StringToPtr(String str, Encoding encoding)
        {
            byte[] encoded = null;
            IntPtr outPtr = default;

            var encoder = encoding.GetEncoder();

            // The extra byte is the terminator and stays zero because new arrays are zero-filled;
            // "abc" in UTF-8 takes 3 bytes, so 4 are allocated.
            encoded = new byte[encoding.GetByteCount(str) + 1];
            encoding.GetBytes(str, 0, str.Length, encoded, 0);
            // The caller owns this memory and must release it with Marshal.FreeHGlobal.
            outPtr = Marshal.AllocHGlobal(encoded.Length);
            Marshal.Copy(encoded, 0, outPtr, encoded.Length);

            return outPtr;
        }


        public static unsafe string PtrToString(IntPtr ptr, Encoding encoding)
        {
            var size = GetNullTerminatedLength(ptr);
            return new string((sbyte*)ptr.ToPointer(), 0, size, encoding);
        }

        public static unsafe int GetNullTerminatedLength(IntPtr ptr)
        {
            // A null pointer is reported as length 0 instead of being dereferenced.
            if (ptr == IntPtr.Zero)
            {
                return 0;
            }

            var rawBytes = (byte*)ptr.ToPointer();
            var length = 0;
            while (rawBytes[length] != 0)
            {
                length += 1;
            }
            return length;
        }
    }
}
