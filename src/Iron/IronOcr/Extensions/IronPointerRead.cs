/*
 * Copies native bytes into managed arrays; the one-argument overload counts bytes up to the first
 * zero, then hands that count to the counted overload, which copies with Marshal.Copy.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions;

internal static class IronPointerRead
{
    public static byte[] IronByteRead(nint pointer)
    {
        unsafe
        {
            if (pointer == IntPtr.Zero)
                return null;

            int length = 0;
            byte* ptr = (byte*)((IntPtr)pointer).ToPointer();

            while (true)
            {
                // The zero terminator is not counted or copied; for bytes 41 42 00 the length is
                // 2, and a leading zero yields an empty array rather than null.
                if (*ptr++ == 0)
                    break;

                length += 1;
            }

            if (length == 0)
                return new byte[0];

            return IronByteRead(pointer, length);
        }
    }

    public static byte[] IronByteRead(nint pointer, int length)
    {
        if (pointer == IntPtr.Zero)
            return null;

        byte[] array = new byte[length];

        Marshal.Copy(pointer, array, 0, length);

        return array;
    }
}
