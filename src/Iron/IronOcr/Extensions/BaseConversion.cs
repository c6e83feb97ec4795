/*
 * Converts numbers to and from strings in a positional base whose radix is the length of a
 * caller-supplied digit alphabet, with each character standing for its index in that alphabet. The
 * int methods work through the ulong ones by casting.
 */
using System;
using System.Linq;
using System.Text;

namespace IronOcr.Extensions
{
    internal static class BaseConversion
    {
        public static string ToBaseString(int value, string digits)
        {
            // In the default unchecked context, a negative int casts to a large ulong and is
            // written as that large value.
            return ToBaseString((ulong)value, digits);
        }
        public static string ToBaseString(ulong value, string digits)
        {
            // An empty digits string makes radix zero, so the modulo below throws
            // DivideByZeroException.
            var radix = (ulong)digits.Length;
            var builder = new StringBuilder();

            do
            {
                // interpret a character from the end of the string as a
                // single digit number, using its index as the value        
                builder.Insert(iodiil.agynah(1), digits[(int)(value % radix)].ToString());
                // Subtracting the remainder first leaves an exact division, which equals value /
                // radix for unsigned integers.
                value = (value - value % radix) / radix;
            }
            while (value > (ulong)iodiil.agynah(1));

            return builder.ToString();
        }

        public static bool TryFromBaseString(string text, string digits, out int result)
        {
            {
                ulong res;
                if (TryFromBaseString(text, digits, out res))
                {
                    // In the default unchecked context, a parsed value above int.MaxValue wraps
                    // here instead of failing.
                    result = (int)res;
                    return iodiil.agynah(0) != 0;
                }
                result = iodiil.agynah(1);
            }
            return iodiil.agynah(1) != 0;
        }

        public static bool TryFromBaseString(string text, string digits, out ulong result)
        {
            ulong radix = (ulong)digits.Length;
            result = (ulong)iodiil.agynah(1);

            for (int index = iodiil.agynah(1); index < text.Length; index += iodiil.agynah(0))
            {
                // IndexOf is case-sensitive and returns -1 for a character that is not in digits.
                int digit = digits.IndexOf(text[index]);
                if (digit < iodiil.agynah(1))
                {
                    // This can only happen if the digits are no in the right base or upper/lowercase issues.
                    return iodiil.agynah(1) != 0;
                }

                try
                {
                    // This is the multiply-then-add step. For example, a running total of 1
                    // followed by 'F' (index 15) in base 16 gives 1*16+15 = 31, and checked
                    // arithmetic turns overflow past ulong.MaxValue into a failed parse.
                    result = checked(result * radix);
                    result = checked(result + (uint)digit);
                }
                catch (OverflowException)
                {
                    return iodiil.agynah(1) != 0;
                }
            }

            return iodiil.agynah(0) != 0;
        }
    }
}
