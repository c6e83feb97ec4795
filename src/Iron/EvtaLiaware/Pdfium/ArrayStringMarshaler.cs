/*
 * Converts string arrays to and from native strings. It joins the elements with ELEM_SEP and
 * leaves the text encoding to StringMarshaler. A single Instance is built in the static
 * constructor and returned for every GetInstance cookie, so the static helpers and the
 * ICustomMarshaler callbacks share it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvtaLiaware.Pdfium;

internal partial class ArrayStringMarshaler : ICustomMarshaler
{
    static ArrayStringMarshaler()
    {
        Instance = new ArrayStringMarshaler();
    }
    public static string[] PointerToArray(IntPtr ptr)
    {
        return (string[])Instance.MarshalNativeToManaged(ptr);
    }

    public static string[] PointerToArray(IntPtr ptr, int length)
    {
        return (string[])MarshalNativeToManaged(ptr, length);
    }

    public static IntPtr ArrayToPointer(string[] managedObject)
    {
        return Instance.MarshalManagedToNative(managedObject);
    }

    public static ICustomMarshaler GetInstance(string cookie)
    {
        return Instance;
    }

    public void CleanUpManagedData(object managedObj)
    {
    }

    /// <summary>
    /// Buffers come from StringMarshaler through ByteArrayMarshaler's HGlobal allocation, so
    /// FreeHGlobal is the matching release.
    /// </summary>
    public void CleanUpNativeData(IntPtr pNativeData)
    {
        Marshal.FreeHGlobal(pNativeData);
    }

    public int GetNativeDataSize()
    {
        return 0;
    }

    public IntPtr MarshalManagedToNative(object managedObject)
    {
        if (managedObject == null)
        {
            return IntPtr.Zero;
        }

        if (managedObject is string[] strings)
        {
            // Empty elements survive a round trip: {"a","","b"} joins with two adjacent separators
            // and splits back into three items, because the split below uses
            // StringSplitOptions.None.
            var joined = string.Join(ELEM_SEP, strings);
            return StringMarshaler.StringToPointer(joined);
        }

        // Objects that are neither null nor string[] also produce a null pointer.
        return IntPtr.Zero;
    }

    public object MarshalNativeToManaged(IntPtr pNativeData)
    {
        if (IntPtr.Zero == pNativeData)
        {
            return null;
        }
        var joined = StringMarshaler.PointerToString(pNativeData);
        return joined.Split(new[] { ELEM_SEP }, StringSplitOptions.None);
    }
    public static object MarshalNativeToManaged(IntPtr pNativeData, int length)
    {
        if (IntPtr.Zero == pNativeData)
        {
            return null;
        }
        // The length overload decodes through StringMarshaler's byte-count path, which reads
        // UTF-16 on Windows and UTF-32 elsewhere, not UTF-8 like the overload above.
        var joined = StringMarshaler.PointerToString(pNativeData, length);
        return joined.Split(new[] { ELEM_SEP }, StringSplitOptions.None);
    }
}
