/*
 * Converts string dictionaries to and from one native string. Each entry is written as key,
 * KEY_VALUE_SEP, value, and entries are joined with ELEM_SEP. The encoding and allocation go
 * through StringMarshaler, and the shared Instance comes from the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace EvtaLiaware.Pdfium;

internal partial class DictStringMarshaler : ICustomMarshaler
{
    static DictStringMarshaler()
    {
        Instance = new DictStringMarshaler();
    }
    public static Dictionary<string, string> PointerToDict(IntPtr ptr)
    {
        return (Dictionary<string, string>)Instance.MarshalNativeToManaged(ptr);
    }

    public static IntPtr DictToPointer(Dictionary<string, string> managedObject)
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

        if (managedObject is Dictionary<string, string> dict)
        {
            string val = DictionaryToString(dict);
            return StringMarshaler.StringToPointer(val);
        }

        return IntPtr.Zero;
    }

    public static string DictionaryToString(Dictionary<string, string> dict)
    {
        // {"a":"1","b":"2"} becomes a KEY_VALUE_SEP 1 ELEM_SEP b KEY_VALUE_SEP 2.
        return string.Join(ELEM_SEP, dict.ToArray().Select(x => x.Key + KEY_VALUE_SEP + x.Value));
    }

    public object MarshalNativeToManaged(IntPtr pNativeData)
    {
        if (IntPtr.Zero == pNativeData)
        {
            return null;
        }
        var joined = StringMarshaler.PointerToString(pNativeData);
        // Empty segments are dropped, so a leading, trailing or doubled ELEM_SEP adds no entry.
        var strings = joined.Split(new[] { ELEM_SEP }, StringSplitOptions.None).Where(x => !string.IsNullOrEmpty(x));
        // An element without KEY_VALUE_SEP throws IndexOutOfRangeException, text after a second
        // KEY_VALUE_SEP is ignored, and a repeated key makes ToDictionary throw ArgumentException.
        var keyValues = strings.Select(elem => elem.Split(new[] { KEY_VALUE_SEP }, StringSplitOptions.None))
                               .ToDictionary(x => x[0], x => x[1]);
        return keyValues;
    }
}
