/*
 * Converts between bytes and text in a 32-symbol alphabet where each symbol carries five bits. The
 * static constructor derives the symbol table, the five-bit mask, the bits per symbol and a
 * reverse lookup from one alphabet string, and QuickDecode and Base32Encode both depend on those
 * fields. Decoding strips hyphens and non-alphanumerics, uppercases, then packs five-bit groups
 * into bytes; encoding does the reverse and zero-pads the final group.
 */
using System;
using System.Text;
 using System.Text.RegularExpressions;
#pragma warning disable
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// BASE32 binary-to-textual encoder.
    /// </summary>
    static class base32
    {
        private static readonly char[] s_symbol;
        /// <summary>
        /// Holds 31, used as a mask that keeps the low five bits of a value.
        /// </summary>
        private static readonly int s_shift;
        private static readonly int s_blockLen;
        private static readonly System.Collections.Generic.Dictionary<char, int> s_mapping
            = new System.Collections.Generic.Dictionary<char, int>();
        /// <summary>
        /// Applied with string.Replace, not Regex, so it strips literal hyphens.
        /// </summary>
        private const string IgnoreRegex = @"-";

        static base32()
        {
            s_symbol = ("0123456789ABCDEFGHJKMNPQRSTVWXYZ").ToCharArray();
            s_shift = s_symbol.Length - 1; // mask to get number of bits needed
            // 32 is binary 100000, so s_bitCount returns its five trailing zeros.
            s_blockLen = s_bitCount(s_symbol.Length);
            for (int i = 0; i < s_symbol.Length; ++i)
                s_mapping[s_symbol[i]] = i;
        }

        // number of trailing zero bits, i.e. bits per symbol for a power-of-two alphabet
        private static int s_bitCount(int value)
        {
            // Zero has no set bit, so the loop below would never end; 32 is returned instead.
            if (value == 0)
                return 32;

            int count = 0;
            while ((value & 1) == 0)
            {
                value >>= 1;
                count++;
            }
            return count;
        }

        internal static byte[] QuickDecode(string raw)
        {
            string cleaned = raw.Trim().Replace(IgnoreRegex, "");
            // Removes anything but ASCII letters and digits; letters outside the alphabet survive
            // here and fail later at the lookup.
            cleaned = Regex.Replace(cleaned, @"[^0-9a-zA-Z\-]+", "");

            cleaned = cleaned.ToUpper();

            if (cleaned.Length == 0)
                return new byte[0];

            int bitLen = cleaned.Length * s_blockLen;
            // Integer division drops leftover bits: three symbols give 15 bits, so one byte, with
            // seven bits discarded.
            int totalLen = bitLen / 8;
            byte[] ret = new byte[totalLen];

            int bitCount = 0;
            int blockNo = 0;
            int workingValue = 0;

            char[] strs = cleaned.ToCharArray();

            foreach (char ch in strs)
            {
                if (!s_mapping.ContainsKey(ch))
                    throw new QuickDecodeException(@"Base 32 decode error: unknown character: " + ch);

                workingValue = workingValue << s_blockLen;
                workingValue |= s_mapping[ch] & s_shift;
                bitCount += s_blockLen;

                if (bitCount >= 8)
                {
                    // Emits the eight bits just above the bitCount-8 still pending; older, higher
                    // bits are cut by the byte cast, so workingValue never needs clearing.
                    ret[blockNo++] = (byte)(workingValue >> ((bitCount - 8) & 31));
                    bitCount -= 8;
                }

            }

            return ret;

        }

        public class QuickDecodeException : Exception
        {
            internal QuickDecodeException(string message) : base(message)
            {
            }
        }

        public static string Base32Encode(byte[] raw, bool fDoNoMultipleOf5BoundaryBeforePostfix = false)
        {
            // throws overflow exception if this length > 43
            if (raw.Length == 0)
                return "";

            if (raw.Length >= 43)
                throw new System.ArgumentOutOfRangeException(@"raw");

            // Capacity is the rounded-up symbol count, e.g. two bytes give (16+4)/5 = 4 symbols.
            int quintLen = (raw.Length * 8 + s_blockLen - 1) / s_blockLen;

            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(quintLen);

            // Seeds with the first byte, so the loop starts with eight pending bits.
            int workingValue = (raw[0]);
            int blockNo = 1;
            int bitCount = 8;

            while ((bitCount > 0) || (blockNo < raw.Length))
            {
                // expand shift
                if (bitCount < s_blockLen)
                {
                    if (blockNo < raw.Length)
                    {
                        workingValue = workingValue << 8;
                        workingValue |= (raw[blockNo++] & 255);
                        bitCount += 8;
                    }
                    else
                    { // only extranous bits remain
                        // Pads the last partial group with zero bits on the right: two bytes leave
                        // one bit after three symbols, shifted left four to form the fourth.
                        int missingBits = s_blockLen - bitCount;
                        workingValue = (workingValue << (missingBits & 31));
                        bitCount += missingBits;
                    }
                }
                // mask & encode value.
                int posMask = s_shift & (workingValue >> ((bitCount - s_blockLen) & 31)); // mask
                bitCount -= s_blockLen;

                // append it in and move along.
                strBuilder.Append(s_symbol[posMask]);

            }

            if (fDoNoMultipleOf5BoundaryBeforePostfix)
            {
                // Pads to a multiple of eight characters with char 31; a length of 4 appends four,
                // while a length of 8 gives 8 here and appends none.
                int missingBlankSlots = 8 - (strBuilder.Length % 8);
                if (missingBlankSlots > 0)
                    strBuilder.Append(new string((char)(31),
                        (missingBlankSlots == 8) ? 0 : missingBlankSlots));
            }

            return strBuilder.ToString();

        }
    }
}
