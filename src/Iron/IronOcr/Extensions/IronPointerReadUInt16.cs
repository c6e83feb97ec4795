/*
 * Copies length 16-bit values from a native pointer into a new ushort array one element at a time,
 * returning null for a zero pointer.
 */
using System;

namespace IronOcr.Extensions;

internal static class IronPointerReadUInt16
{
    public static unsafe ushort[] IronByteRead(nint pointer, int length)
    {
        if (pointer == IntPtr.Zero)
            return null;

        ushort[] managedArray = new ushort[length];
        ushort* pByte = (ushort*)((IntPtr)pointer).ToPointer();
        for (int i = 0; i < length; i++)
        {
            managedArray[i] = *pByte++;
        }

        return managedArray;
    }
}
