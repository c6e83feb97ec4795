/*
 * Converts strings to byte arrays, either in UTF-16 little-endian with a byte-order mark or in
 * UTF-8 without one.
 */
namespace ZenlaLio
{
    using System;
    using System.Text;

    public class StringUtilities
    {
        public static byte[] ToUtf16Bytes(string str)
        {
            // UTF16-LE with BOM

            byte[] preamble = Encoding.Unicode.GetPreamble();

            int nPreambleLen = preamble.Length;
            // Sized for the encoded text plus the two-byte preamble; e.g. "ab" yields 2 + 4 = 6
            // bytes, starting with FF FE.
            byte[] stringWithPreamble = new byte[Encoding.Unicode.GetByteCount(str) + nPreambleLen];

            Array.Copy(preamble, stringWithPreamble, nPreambleLen);

            Encoding.Unicode.GetBytes(str, 0, str.Length, stringWithPreamble, nPreambleLen);

            return stringWithPreamble;
        }

        public static byte[] ToUtf8Bytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }
    }
}
