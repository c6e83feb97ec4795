/*
 * Converts managed strings to and from native text. The default path is UTF-8 and zero-terminated.
 * A separate wide path uses UTF-16 on Windows and UTF-32 elsewhere, paired with a byte count.
 * Every buffer is allocated through ByteArrayMarshaler and released by CleanUpNativeData with
 * FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvtaLiaware.Pdfium;

internal partial class StringMarshaler : ICustomMarshaler
{
    static StringMarshaler()
    {
        Instance = new StringMarshaler();
    }
    public static string PointerToString(IntPtr ptr)
    {
        return (string)Instance.MarshalNativeToManaged(ptr);
    }

    public static string PointerToString(IntPtr ptr, int length)
    {
        return (string)MarshalNativeToManaged(ptr, length);
    }

    public static IntPtr StringToPointer(string text)
    {
        return Instance.MarshalManagedToNative(text);
    }

    public static IntPtr StringToWidePointer(string text_in, out int byte_count)
    {
        // Empty or whitespace-only text yields a null pointer with byte_count 0 and is not
        // encoded.
        if (string.IsNullOrWhiteSpace(text_in))
        {
            byte_count = 0;
            return IntPtr.Zero;
        }

        var text = $"{text_in ?? ""}\0";
        byte[] array = null;

        // byte_count includes the terminator: "ab" becomes "ab\0", which is 6 bytes in UTF-16 and
        // 12 bytes in UTF-32.
        if(RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            // windows platforms
            array = Encoding.Unicode.GetBytes(text);
            byte_count = Encoding.Unicode.GetByteCount(text);
        }
        else
        {
            // non-windows platforms
            array = Encoding.UTF32.GetBytes(text);
            byte_count = Encoding.UTF32.GetByteCount(text);
        }

        // The encoded terminator ends in a zero byte, so ByteArrayMarshaler adds nothing and the
        // allocation is byte_count plus one spare byte.
        return ByteArrayMarshaler.ByteArrayToPointer(array);
    }

    public static ICustomMarshaler GetInstance(string cookie)
    {
        return Instance;
    }

    public void CleanUpManagedData(object managedObj)
    {
    }

    public void CleanUpNativeData(IntPtr pNativeData)
    {
        Marshal.FreeHGlobal(pNativeData);
    }

    public int GetNativeDataSize()
    {
        return 0;
    }

    public IntPtr MarshalManagedToNative(object managedObj)
    {
        // The explicit \0 makes the UTF-8 bytes end in zero; for example "é" encodes as C3 A9 00.
        var text = $"{managedObj ?? ""}\0";
        var array = Encoding.UTF8.GetBytes(text);
        return ByteArrayMarshaler.ByteArrayToPointer(array);
    }

    public object MarshalNativeToManaged(IntPtr pNativeData)
    {
        // Reads up to the first zero byte, so text containing U+0000 is cut short there.
        var array = ByteArrayMarshaler.PointerToByteArray(pNativeData);
        if (array is null)
        {
            return null;
        }

        var managed_str = Encoding.UTF8.GetString(array);
        return managed_str;
    }

    public static object MarshalNativeToManaged(IntPtr pNativeData, int length)
    {
        // length is in bytes, and the decoding below uses the same platform choice as
        // StringToWidePointer so the two round-trip.
        var array = ByteArrayMarshaler.MarshalNativeToManaged(pNativeData, length) as byte[];

        if (array == null)
        {
            return null;
        }

        string str;

        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            // windows platforms
            str = Encoding.Unicode.GetString(array);
        }
        else
        {
            // non-windows platforms
            str = Encoding.UTF32.GetString(array);
        }


        // Removes trailing NUL characters left by the terminator or by a buffer longer than the
        // text.
        str = str.TrimEnd('\0');
        return str;
    }
}
