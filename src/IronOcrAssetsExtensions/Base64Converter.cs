/*
 * Converts between byte arrays and Base64 text through two static overloads.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class Base64Converter
    {
        private Base64Converter()
        {
        }

        public static byte[] ConvertBase64(byte[] data)
        {
            return tlpzbd.ogltmw(Convert.ToBase64String(data, tlqbmv.cxgscu(1), data.Length));
        }

        public static byte[] ConvertBase64(string text)
        {
            // Convert.FromBase64String throws FormatException when the text is not valid Base64.
            return Convert.FromBase64String(text);
        }
    }
}
