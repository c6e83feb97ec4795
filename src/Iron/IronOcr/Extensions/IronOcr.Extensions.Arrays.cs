/*
 * Holds a window (offset and count) over a caller's byte array for event handlers; the array
 * reference is kept, not copied, until ToArray copies the window out.
 */
using System;
namespace IronOcr.Extensions { internal sealed class ByteSegmentEventArgs : EventArgs {

readonly byte[] buffer; readonly int offset, count; public int Count { get { return count; } }

public ByteSegmentEventArgs(byte[] data) { buffer = data; offset = 0; count = data.Length; }

public ByteSegmentEventArgs(byte[] data, int start, int length) { buffer = data; offset = start; count = length; }

public byte[] ToArray(){

 byte[] result = new byte[count];
 Array.Copy(buffer, offset, result, 0, count);
 return result;}



public string ToHexString(){

 // BitConverter writes dash-separated hex pairs for just the window, e.g. bytes 0x0A, 0xFF give
 // "0A-FF".
 return BitConverter.ToString(buffer, offset, count);}}}
