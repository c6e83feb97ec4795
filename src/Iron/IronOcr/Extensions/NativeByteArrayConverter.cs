namespace IronOcr.Extensions
{
    using System;

    // ReSharper disable InconsistentNaming
    /// <summary>
    /// Copies native memory behind an <see cref="IntPtr"/> into a byte array.
    /// </summary>
    internal static class NativeByteArrayConverter
    {
        public static unsafe byte[] ByteArrayFromIntPtrUnicode(IntPtr ptrToNativeString, int length)
        {
            if (ptrToNativeString == IntPtr.Zero)
            {
                return null;
            }

            var string_result = new byte[length];
            var nativeCharArray = (byte*)(void*)ptrToNativeString;
            for (int index = 0; index < length; index += 1)
            {
                string_result[index] = *nativeCharArray++;
            }

            return string_result;
        }
    }
}
