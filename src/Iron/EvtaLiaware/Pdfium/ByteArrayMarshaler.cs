/*
 * Copies byte arrays into HGlobal memory with a guaranteed trailing zero byte. It also reads
 * native buffers back, either up to the first zero byte or for a fixed byte count. The string,
 * array, dictionary and password marshalers all allocate and read their native text through these
 * methods.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;


namespace EvtaLiaware.Pdfium;

internal partial class ByteArrayMarshaler : ICustomMarshaler
{
    static ByteArrayMarshaler()
    {
        Instance = new ByteArrayMarshaler();
    }
    public static byte[] PointerToByteArray(IntPtr ptr)
    {
        return (byte[])Instance.MarshalNativeToManaged(ptr);
    }

    public static IntPtr ByteArrayToPointer(byte[] array)
    {
        return Instance.MarshalManagedToNative(array);
    }

    public static ICustomMarshaler GetInstance(string cookie)
    {
        return Instance;
    }

    public void CleanUpManagedData(object managedObj)
    {
    }

    public int GetNativeDataSize()
    {
        return 0;
    }

    public IntPtr MarshalManagedToNative(object managedObj)
    {
        // Anything other than null or a byte[] throws InvalidCastException here.
        var array = (byte[])managedObj;
        if (array is null)
            return IntPtr.Zero;
        var size = sizeof(byte) * array.Length;

        // One spare byte is allocated so a terminator always fits; {0x41,0x42} allocates 3 bytes
        // and gets 0x00 written at offset 2.
        var destination = Marshal.AllocHGlobal(size + 1);
        Marshal.Copy(array, 0, destination, array.Length);

        // When the array already ends in zero, that byte serves as the terminator and the spare
        // byte is left as allocated.
        if (array.Length == 0 || array[array.Length - 1] != 0)
        {
            // Terminate string properly.
            Marshal.WriteByte(destination, array.Length, 0x00);
        }

        return destination;
    }

    public object MarshalNativeToManaged(IntPtr pNativeData)
    {
        if (pNativeData == IntPtr.Zero)
        {
            return null;
        }

        using var memoryStream = new MemoryStream();

        var position = 0;

        // Reads one byte at a time until the first zero, so an embedded zero ends the result early
        // and the terminator is never included.
        while (true)
        {
            var readbyte = Marshal.ReadByte(pNativeData, position);
            if (readbyte == 0)
            {
                break;
            }
            memoryStream.WriteByte(readbyte);
            position++;
        }
        return memoryStream.ToArray();
    }

    /// <summary>
    /// Copies the given number of bytes from native memory into a new byte array.
    /// </summary>
    public static object MarshalNativeToManaged(IntPtr pNativeData, int length)
    {
        if (pNativeData == IntPtr.Zero)
        {
            return null;
        }

        // length is a byte count, and exactly that many bytes are copied, zeros included.
        var managedArray = new byte[length];
        Marshal.Copy(pNativeData, managedArray, 0, length);
        return managedArray;
    }
}
