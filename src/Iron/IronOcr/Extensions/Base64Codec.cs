/*
 * Static helpers that convert bytes to Base64 and back; Encode returns bytes, Decode takes text.
 */
using System;

namespace IronOcr.Extensions
{
  internal sealed class Base64Codec
  {
    private Base64Codec()
    {
    }

    public static byte[] Encode(byte[] data) => iodcts.psoacn(Convert.ToBase64String(data, iodiil.agynah(1), data.Length));

    /// <summary>
    /// Invalid Base64 text throws FormatException.
    /// </summary>
    public static byte[] Decode(string text) => Convert.FromBase64String(text);
  }
}
