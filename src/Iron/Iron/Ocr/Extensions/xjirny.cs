/*
 * Hashes strings into short fixed-length tokens. Each method runs a multiply-and-add rolling hash
 * in ulong, seeded and multiplied by its own xjirwm.pdciql values, then renders the 64-bit result
 * as text. Variants differ in character order, in where keys entries enter and in output form.
 * eengoa produces the signatures used by xjirns and xjirnt, and eengof returns a non-negative int
 * instead of text.
 */
using System;
using System.Text;


namespace Iron.Ocr.Extensions
{
    internal static class xjirny
    {
        public static string eengnz(string str, int[] keys)
        {
            ulong hash = (ulong)xjirwm.pdciql(0);

            for (int i = xjirwm.pdciqk(0); i < str.Length; i++)
            {
                // Each step adds the character code and then multiplies, so order matters: "ab"
                // and "ba" hash differently.
                hash += str[i];
                hash *= (ulong)xjirwm.pdciql(1);
            }
            // BitConverter emits the bytes in machine byte order before encoding. The appended
            // xjirwl text pads short encodings so Substring can always cut the fixed length.
            return (xjirnw.qavduw(BitConverter.GetBytes(hash ^ (ulong)keys[xjirwm.pdciqk(1)]), false) + xjirwl.pdciqh(46348)).Substring(xjirwm.pdciqk(0), xjirwm.pdciqk(9));
        }


        public static string eengoa(string str)
        {
            ulong hash = (ulong)xjirwm.pdciql(2);

            for (int i = xjirwm.pdciqk(0); i < str.Length; i++)
            {
                // Walks the string from its last character to its first.
                hash += str[str.Length - xjirwm.pdciqk(1) - i];
                hash *= (ulong)xjirwm.pdciql(3);
            }
            return (xjirnw.qavduw(BitConverter.GetBytes(hash), false) + xjirwl.pdciqh(35556)).Substring(xjirwm.pdciqk(0), xjirwm.pdciqk(9));
        }


        public static string eengob(string str)
        {
            ulong hash = (ulong)xjirwm.pdciql(4);

            for (int i = xjirwm.pdciqk(0); i < str.Length; i++)
            {
                hash += str[i];
                hash *= (ulong)xjirwm.pdciql(5);
            }
            // This variant formats the hash with a .NET format string instead of the xjirnw
            // encoder, then pads and cuts it like the others.
            return (hash.ToString(xjirwl.pdciqh(35511)) + xjirwl.pdciqh(35485)).Substring(xjirwm.pdciqk(0), xjirwm.pdciqk(37));
        }


        public static string eengoc(string str, int[] keys)
        {
            ulong hash = (ulong)xjirwm.pdciql(6) + (ulong)keys[xjirwm.pdciqk(7)];

            for (int i = xjirwm.pdciqk(0); i < str.Length; i++)
            {
                hash += str[i];
                hash *= (ulong)xjirwm.pdciql(7);
            }
            return (hash.ToString(xjirwl.pdciqh(35432)) + xjirwl.pdciqh(35406)).Substring(xjirwm.pdciqk(0), xjirwm.pdciqk(10));
        }


        public static string eengod(string str, int[] keys)
        {
            ulong hash = (ulong)xjirwm.pdciql(8);

            for (int i = xjirwm.pdciqk(0); i < str.Length; i++)
            {
                // The key entry is added before every character, so it affects each step and not
                // only the seed.
                hash += (ulong)keys[xjirwm.pdciqk(0)];
                hash += str[i];
                hash *= (ulong)xjirwm.pdciql(9);
            }
            return (xjirnw.qavduw(BitConverter.GetBytes(hash), false) + xjirwl.pdciqh(35415)).Substring(xjirwm.pdciqk(0), xjirwm.pdciqk(9));
        }


        public static string eengoe(string str, int[] keys)
        {
            // The seed adds one key entry and subtracts another, so changing either one changes
            // the token.
            ulong hash = (ulong)xjirwm.pdciql(6) + (ulong)keys[xjirwm.pdciqk(7)] - (ulong)keys[xjirwm.pdciqk(0)];

            for (int i = xjirwm.pdciqk(0); i < str.Length; i++)
            {
                hash += str[i];
                hash *= (ulong)xjirwm.pdciql(10);
            }
            return (xjirnw.qavduw(BitConverter.GetBytes(hash), false) + xjirwl.pdciqh(35385)).Substring(xjirwm.pdciqk(0), xjirwm.pdciqk(9));
        }

        public static int eengof(string str, int[] keys)
        {
            ulong hash = (ulong)xjirwm.pdciql(11);
            for (int i = xjirwm.pdciqk(0); i < str.Length; i++)
            {
                // When i is a multiple of the key entry, i advances one extra place and a
                // character is skipped. A zero key entry throws DivideByZeroException.
                i += (i % keys[xjirwm.pdciqk(1)]) == xjirwm.pdciqk(0) ? 1 : 0;
                hash += str[str.Length - xjirwm.pdciqk(1) - i];
                hash *= (ulong)xjirwm.pdciql(12);
            }
            // The cast keeps the low 32 bits, and Math.Abs throws OverflowException when they
            // equal int.MinValue.
            return Math.Abs((int)hash);
        }
    }
}
