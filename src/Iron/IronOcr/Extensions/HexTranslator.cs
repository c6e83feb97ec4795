using System;
using System.Text;

namespace IronOcr.Extensions
{
    sealed class HexTranslator : iodcrh
    {
        /// <summary>
        /// Safely converts a hex string to a byte array without exceptions.
        /// </summary>
        /// <param name="s">string to convert</param>
        /// <param name="result">byte[] if string conversion was successful</param>
        /// <returns>Returns true if string converted successfully</returns>
        public static bool TryParse(string s, out byte[] result)
        {
            bool success = false;
            result = null;
            try
            {
                var converter = new HexTranslator();
                result = converter.ToByteArray(s);
                success = true;
            }
            catch (Exception)
            {
                // suppress exceptions and return false
            }
            return success;
        }

        /// <summary>
        /// Converts a hex string into the underlying byte array.
        /// A string of odd length is padded with a leading '0'.
        /// </summary>
        /// <param name="str">Some string <c>s</c> that is assumed to be in the correct format for <c>type(s)==String</c> (as defined by ToString()).</param>
        public byte[] ToByteArray(string str)
        {
            if (str == null)
                throw new ArgumentNullException("str");

            int byteLength = (str.Length + 1) / 2;
            byte[] rv = new byte[byteLength];

            str = str.PadLeft(byteLength * 2, '0');

            for (int i = 0; i < str.Length; i += 2)
            {
                int hi = DecodeIndex(str[i]);
                int lo = DecodeIndex(str[i + 1]);

                rv[i / 2] = (byte)(hi << 4 | lo);
            }

            return rv;
        }

        /// <summary>
        /// Converts the byte array into a hex string.
        /// </summary>
        /// <param name="ba">A byte array.</param>
        public string ToString(byte[] ba)
        {
            if (ba == null)
                throw new ArgumentNullException("ba");

            var sb = new StringBuilder(ba.Length * 2);
            for (int i = 0; i < ba.Length; i++)
            {
                byte b = ba[i];
                sb.Append(EncodeIndex((byte)(b >> 4)));
                sb.Append(EncodeIndex((byte)(b & 0x0F)));
            }

            return sb.ToString();
        }

        /// <summary>Returns true if <c>s</c> is a valid hex digit.</summary>
        /// <param name="s">The candidate character.</param>
        /// <returns>true if <c>s</c> is valid</returns>
        public bool IsValid(char s)
        {
            return IsHexDigit(s);
        }

        private static int DecodeIndex(char i)
        {
            int ch = i;

            if (ch >= 48 && ch <= 57)
                return ch - 48;
            if (ch >= 97 && ch <= 102)
                return ch - 97 + 10;
            if (ch >= 65 && ch <= 70)
                return ch - 65 + 10;

            throw new ArgumentException("Invalid hex digit.");
        }

        private static char EncodeIndex(byte i)
        {
            return i < 10 ? (char)(i + '0') : (char)(i + ('a' - 10));
        }

        private static bool IsHexDigit(char c)
        {
            return (c >= '0' && c <= '9')
                || (c >= 'a' && c <= 'f')
                || (c >= 'A' && c <= 'F');
        }
    }
}
