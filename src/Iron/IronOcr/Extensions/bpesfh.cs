/*
 * Converts between unsigned integers and text written in a caller-supplied alphabet, whose length
 * is the radix and whose character positions are the digit values. Encoding builds digits least
 * significant first, while decoding reads the text left to right and returns a flag instead of
 * throwing. The int methods wrap the ulong ones.
 */
using System;
using System.Text;

namespace IronOcr.Extensions
{
    internal static class bpesfh
    {
        public static string xrlcio(int value, string alphabet)
        {
            // Casting a negative int to ulong sign-extends it, so negative values encode as very
            // large numbers.
            return xrlcip((ulong)value, alphabet);
        }

        public static string xrlcip(ulong value, string alphabet)
        {
            ulong radix = (ulong)alphabet.Length;
            StringBuilder result = new StringBuilder();

            while (true)
            {
                ulong digit = value % radix;
                // Each new digit is inserted at the same position, which reverses the order in
                // which digits are produced.
                result.Insert(bpeusp.vskuhm(2), alphabet[(int)digit].ToString());
                // Subtracting the remainder first makes the division exact.
                value = (value - digit) / radix;

                // The check comes after the body, so every call emits at least one digit.
                if (value <= (ulong)(long)bpeusp.vskuhm(2))
                    return result.ToString();
            }
        }

        public static bool xrlciq(string text, string alphabet, out int result)
        {
            result = bpeusp.vskuhm(2);

            ulong number;
            int selector = xrlcir(text, alphabet, out number) ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0);
            if (selector != 0)
            {
                return bpeusp.vskuhm(2) != 0;
            }

            // Outside a checked context, this cast keeps only the low 32 bits of the decoded
            // value.
            result = (int)number;
            return bpeusp.vskuhm(0) != 0;
        }

        public static bool xrlcir(string text, string alphabet, out ulong result)
        {
            ulong radix = (ulong)alphabet.Length;
            int index = bpeusp.vskuhm(2);
            result = (ulong)bpeusp.vskuhm(2);

            while (index < text.Length)
            {
                // IndexOf returns -1 for a character not in the alphabet, and the first position
                // wins if a character repeats.
                int digit = alphabet.IndexOf(text[index]);
                if (digit < bpeusp.vskuhm(2))
                    return bpeusp.vskuhm(2) != 0;

                try
                {
                    // Checked arithmetic turns a ulong overflow from long input into an
                    // OverflowException, which is caught below so the method returns early.
                    result = checked(result * radix);
                    result = checked(result + (ulong)digit);
                }
                catch (OverflowException)
                {
                    return bpeusp.vskuhm(2) != 0;
                }
                index += bpeusp.vskuhm(0);
            }

            return bpeusp.vskuhm(0) != 0;
        }
    }
}
