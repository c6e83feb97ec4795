/*
 * Passes password strings as single-byte ISO-8859-1 text with a zero terminator, so each character
 * maps to exactly one byte. Allocation and reading are delegated to ByteArrayMarshaler, and the
 * memory is freed with FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvtaLiaware.Pdfium;

internal partial class PasswordStringMarshaler : ICustomMarshaler
{
    /// <summary>
    /// ISO-8859-1 encoding to pass data transparently between native and managed code.
    /// </summary>
    static readonly Encoding _iso8859_1Encoding;

    static PasswordStringMarshaler()
    {
        _iso8859_1Encoding = Encoding.GetEncoding(28591);
        Instance = new PasswordStringMarshaler();
    }

    public void CleanUpManagedData(object managedObj)
    {
        // Nothing to do here since memory is managed by GC.
    }

    public void CleanUpNativeData(IntPtr pNativeData)
    {
        Marshal.FreeHGlobal(pNativeData);
    }

    public int GetNativeDataSize()
    {
        // -1 means the native data size is non-deterministic.
        return -1;
    }

    public IntPtr MarshalManagedToNative(object managedObj)
    {
        // Because these bytes already end in zero, ByteArrayMarshaler writes no extra terminator.
        var bytesWithNullTerminated = ConvertToNullTerminatedBytes(managedObj);
        return ByteArrayMarshaler.ByteArrayToPointer(bytesWithNullTerminated);
    }

    public object MarshalNativeToManaged(IntPtr pNativeData)
    {
        // Reading stops at the first zero byte, and each byte decodes to one character.
        var bytes = ByteArrayMarshaler.PointerToByteArray(pNativeData);
        if (bytes is not null)
            return _iso8859_1Encoding.GetString(bytes);
        return null;
    }

    public static ICustomMarshaler GetInstance(string cookie)
    {
        return Instance;
    }

    private static byte[] ConvertToNullTerminatedBytes(object managedObj)
    {
        // Null becomes an empty password, which yields the single byte 0x00; characters above
        // U+00FF are replaced by '?' when encoded.
        var stringContainsNullTerminatedChar = $"{managedObj ?? ""}\0";
        return _iso8859_1Encoding.GetBytes(stringContainsNullTerminatedChar);
    }
}
