/*
 * Struct laid out sequentially by C# default: an int, seven pointer-sized IntPtr fields, then a
 * closing int.
 */
using System;

namespace Iron.Ocr.Extensions;

internal struct NativeRecord
{
    public int Header;
    public IntPtr Pointer1;
    public IntPtr Pointer2;
    public IntPtr Pointer3;
    public IntPtr Pointer4;
    public IntPtr Pointer5;
    public IntPtr Pointer6;
    public IntPtr Pointer7;
    public int Trailer;

}
