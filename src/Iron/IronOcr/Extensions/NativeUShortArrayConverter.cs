/*
 * Copies length 16-bit units from native memory into a new ushort array and returns null for a
 * zero pointer.
 */
namespace IronOcr.Extensions
{
    using System;

    // ReSharper disable InconsistentNaming
    internal static class NativeUShortArrayConverter
    {
        public static unsafe ushort[] UShortArrayFromIntPtrUnicode(IntPtr ptrToNativeString, int length)
        {
            if (ptrToNativeString == IntPtr.Zero)
            {
                return null;
            }

            var string_result = new ushort[length];
            var nativeCharArray = (ushort*)(void*)ptrToNativeString;
            // The pointer is typed as ushort, so each step advances two bytes, and the caller must
            // make sure that length units are readable.
            for (int index = 0; index < length; index += 1)
            {
                string_result[index] = *nativeCharArray++;
            }

            return string_result;
        }
    }
}
