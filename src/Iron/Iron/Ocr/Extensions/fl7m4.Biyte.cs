/*
 * Turns strings into short codes with seeded multiply-and-add hashes over their characters. The
 * methods differ in seed, multiplier, character order and which activationCA entries they mix in.
 * Each then renders the 64-bit result either through Base32.Encode of its BitConverter bytes or as
 * decimal digits. Appending "AAAA" pads short renderings before the fixed-length slice, and
 * callers must pass an activationCA array long enough for the indices each method reads.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class CodeHasher
    {
        public static string CreateActivationCode(string code, int[] activationCA)
        {
            // Adds each character in order and then multiplies; afterwards activationCA[1] is
            // XORed in, so an empty code yields the seed XOR that entry.
            ulong hashValue = 1870141253;
            for (int i = 0; i < code.Length; i++)
            {
                hashValue += code[i];
                hashValue *= 2147483647;
            }
            return (Base32.Encode(BitConverter.GetBytes(hashValue ^ (ulong)activationCA[1])) + "AAAA")[..6];
        }

        /// <summary>
        /// Create the code
        /// </summary>
        public static string CreateSignatureCode(string code)
        {
            // Characters are consumed from last to first, unlike in the other code methods.
            ulong hashValue = 3074457345;
            for (int i = 0; i < code.Length; i++)
            {
                hashValue += code[code.Length - 1 - i];
                hashValue *= 3074457345;
            }
            return (Base32.Encode(BitConverter.GetBytes(hashValue)) + "AAAA")[..6];
        }

        /// <summary>
        /// Create the code
        /// </summary>
        public static string CreateNumericCode(string code)
        {
            ulong hashValue = 2729945971;
            for (int i = 0; i < code.Length; i++)
            {
                hashValue += code[i];
                hashValue *= 2729945971;
            }
            // Decimal digits of the hash, cut to a length read from IntTable.
            return (hashValue.ToString("D") + "AAAA")[..IntTable.Get(37)];
        }

        /// <summary>
        /// Create the code
        /// </summary>
        public static string CreateSeededNumericCode(string code, int[] activationCA)
        {
            // activationCA[3] shifts the seed, so the same code can give different results for
            // different arrays.
            ulong hashValue = 195658897 + (ulong)activationCA[3];
            for (int i = 0; i < code.Length; i++)
            {
                hashValue += code[i];
                hashValue *= 195658897;
            }
            return (hashValue.ToString("D") + "AAAA")[..8];
        }

        /// <summary>
        /// Create the code
        /// </summary>
        public static string CreateOffsetCode(string code, int[] activationCA)
        {
            ulong hashValue = 487967999;
            for (int i = 0; i < code.Length; i++)
            {
                // activationCA[0] is added before every character, so its effect grows with the
                // code's length.
                hashValue += (ulong)activationCA[0];
                hashValue += code[i];
                hashValue *= 487967999;
            }
            return (Base32.Encode(BitConverter.GetBytes(hashValue)) + "AAAA")[..6];
        }

        /// <summary>
        /// Create the code.
        /// </summary>
        public static string CreateSeededCode(string code, int[] activationCA)
        {
            // The seed combines activationCA[3] and activationCA[0], and the multiplier differs
            // from the seed.
            ulong hashValue = 195658897 + (ulong)activationCA[3] - (ulong)activationCA[0];
            for (int i = 0; i < code.Length; i++)
            {
                hashValue += code[i];
                hashValue *= 1040013317;
            }
            return (Base32.Encode(BitConverter.GetBytes(hashValue)) + "AAAA")[..6];
        }

        /// <summary>
        /// Create the code.
        /// </summary>
        public static int CreateChecksum(string code, int[] activationCA)
        {
            ulong hashValue = 903848533;
            for (int i = 0; i < code.Length; i++)
            {
                i += i % activationCA[1] == 0 ? 1 : 0;
                hashValue += code[code.Length - 1 - i];
                hashValue *= 487967999;
            }
            // Only the low 32 bits of the hash survive the int cast before the sign is removed.
            return Math.Abs((int)hashValue);
        }
    }
}
