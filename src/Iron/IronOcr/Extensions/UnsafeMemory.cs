/*
 * Copies and fills raw memory blocks given as pointers or IntPtr. When
 * iodfso.ympgoy(iodfsp.Windows) is true, the work goes to memcpy or memset imported from
 * ntdll.dll. Otherwise a managed loop writes four bytes at a time and then the remaining one to
 * three bytes. The IntPtr overloads convert their arguments, call the pointer overloads and return
 * the destination.
 */
using System;
using System.Runtime.InteropServices;
namespace IronOcr.Extensions;
internal static class UnsafeMemory
{
    [DllImport("ntdll.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
    private unsafe static extern byte* NativeMemcpy(byte* destination, byte* source, int count);

    public unsafe static IntPtr CopyMemory(IntPtr destination, IntPtr source, int count)
    {
        CopyMemory((byte*)destination.ToPointer(), (byte*)source.ToPointer(), count);
        return destination;
    }

    [DllImport("ntdll.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
    private unsafe static extern byte* NativeMemset(byte* destination, int value, int count);

    public unsafe static byte* CopyMemory(byte* destination, byte* source, int count)
    {
        if (iodfso.ympgoy(iodfsp.Windows))
        {
            return NativeMemcpy(destination, source, count);
        }

        // The count is split into whole 32-bit words and leftover bytes: 11 bytes gives 11 >> 2 =
        // 2 words and 11 & 3 = 3 bytes.
        int num = count >> 2;
        int num2 = count & 3;
        uint* ptr = (uint*)destination;
        uint* ptr2 = (uint*)source;
        while (num-- != 0)
        {
            *ptr = *ptr2;
            ptr++;
            ptr2++;
        }
        byte* ptr3 = (byte*)ptr;
        byte* ptr4 = (byte*)ptr2;
        while (num2-- != 0)
        {
            *ptr3 = *ptr4;
            ptr3++;
            ptr4++;
        }
        return destination;
    }

    public unsafe static IntPtr SetMemory(IntPtr destination, int value, int count)
    {
        SetMemory((byte*)destination.ToPointer(), value, count);
        return destination;
    }

    public unsafe static byte* SetMemory(byte* destination, int value, int count)
    {
        if (iodfso.ympgoy(iodfsp.Windows))
        {
            return NativeMemset(destination, value, count);
        }

        int num = count >> 2;
        int num2 = count & 3;
        byte b = (byte)value;
        // Only the low byte of value is used, repeated in all four bytes of the word: value 0x1AB
        // gives byte 0xAB and word 0xABABABAB.
        uint num3 = (uint)(b | (b << 8) | (b << 16) | (b << 24));
        uint* ptr = (uint*)destination;
        while (num-- != 0)
        {
            *ptr = num3;
            ptr++;
        }
        byte* ptr2 = (byte*)ptr;
        while (num2-- != 0)
        {
            *ptr2 = b;
            ptr2++;
        }
        return destination;
    }
}
