/*
 * Converts integers to and from positional strings in which the characters of a caller-supplied
 * alphabet are the digits and the alphabet's length is the base. Encoding divides repeatedly and
 * puts each remainder's character in front; decoding multiplies and adds, and fails on unknown
 * characters or overflow.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class AlphabetEncoding
    {
        public static string Encode(int value, string alphabet)
        {
            return Encode((ulong)value, alphabet);
        }

        public static string Encode(ulong value, string alphabet)
        {
            ulong l = (ulong)alphabet.Length;
            System.Text.StringBuilder t = new System.Text.StringBuilder();
            // The do-while makes zero encode as the alphabet's first character. For example, 5
            // with "01" gives remainders 1, 0, 1, so the result is "101".
            do
            {
                ulong r = value % l;
                value = (value - r) / l;
                t.Insert(0, alphabet[(int)r].ToString());
            }
            while (value > 0);
            return t.ToString();
        }

        public static bool TryDecode(string text, string alphabet, out int result)
        {
            ulong i;
            if (TryDecode(text, alphabet, out i))
            {
                result = (int)i;
                return true;
            }
            else
            {
                result = 0;
                return false;
            }
        }

        public static bool TryDecode(string text, string alphabet, out ulong result)
        {
            ulong i = (ulong)alphabet.Length;
            result = 0;
            // Empty text succeeds with result 0.
            for (int x = 0; x < text.Length; x++)
            {
                // IndexOf returns the first match, so a character repeated in the alphabet decodes
                // to its earliest position.
                int k = alphabet.IndexOf(text[x]);
                if (k < 0)
                {
                    return false;
                }
                try
                {
                    // Checked arithmetic throws past ulong's range, and the catch turns that into
                    // a false result.
                    result = checked(result * i);
                    result = checked(result + (uint)k);
                }
                catch (OverflowException)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
