/*
 * Copies native byte strings into managed byte arrays, either up to a terminating zero byte or for
 * a given length, and returns null for a zero pointer.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Runtime.InteropServices;

    // ReSharper disable InconsistentNaming
    internal static class NativeStringConverter
    {
        public static unsafe byte[] ToByteArrayNonUnicode(IntPtr ptrToNativeString)
        {
            if (ptrToNativeString == IntPtr.Zero)
            {
                return null;
            }

            int length = 0;
            byte* pByte = (byte*)(void*)ptrToNativeString;
            // Counts the bytes before the first zero byte; for the bytes 'a', 'b', 0 the length is
            // 2, and the terminator is not copied.
            while (*pByte++ != '\0')
            {
                length += 1;
            }

            // An empty native string yields an empty array rather than null, which keeps null for
            // a zero pointer.
            if (length == 0)
            {
                var a = new byte[0];
                return a;
            }

            return ToByteArrayNonUnicode(ptrToNativeString, length);
        }

        /// <summary>
        /// Copies exactly length bytes, so the caller must make sure that many bytes are readable.
        /// </summary>
        public static byte[] ToByteArrayNonUnicode(IntPtr ptrToNativeString, int length)
        {
            if (ptrToNativeString == IntPtr.Zero)
            {
                return null;
            }

            var string_result = new byte[length];
            Marshal.Copy(ptrToNativeString, string_result, 0, length);
            return string_result;
        }
    }
}
