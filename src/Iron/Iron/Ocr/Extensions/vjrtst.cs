using System;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Class for generating the licenseId from the hardware id
    /// </summary>
    internal static class vjrtst
    {
        /// <summary>
        /// generates the License id from the hardware
        /// </summary>
        /// <param name="input">The hardware id</param>
        /// <param name="settings">The license settings.</param>
        /// <returns>The hash code for the provided input</returns>
        public static string ehmcdx(string input, int[] settings)
        {
            // Rolling hash over UTF-16 code units. Arithmetic is unchecked, so it wraps modulo
            // 2^64.
            ulong hash = 5423;
            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= 31;
            }
            // Eight bytes encode to 12 Base64 characters, so the Substring keeps only the hash.
            // settings must have at least 2 entries.
            return (Convert.ToBase64String(BitConverter.GetBytes(hash ^ (ulong)settings[1])) + VJRT_UNYSVW.vjrt_raw_622)
                .Substring(0, 12);
        }

        /// <summary>
        /// generated the License id from the hardware
        /// </summary>
        /// <param name="input">input</param>
        /// <returns>The hash code for the provided input</returns>
        public static string ehmcdy(string input)
        {
            ulong hash = 4357;
            for (int i = 0; i < input.Length; i++) 
            {
                // Reads the input from the last character to the first, so reversed strings hash
                // differently.
                hash += input[input.Length - 1 - i];
                hash *= 37;
            }
            return (Convert.ToBase64String(BitConverter.GetBytes(hash)) + VJRT_UNYSVW.vjrt_raw_216)
                .Substring(0, 12);
        }

        /// <summary>
        /// generates the License Id from the hardware Id
        /// </summary>
        /// <param name="input">the input</param>
        /// <returns>The hash code for the provided input</returns>
        public static string ehmcdz(string input)
        {
            ulong hash = 7483;

            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= 89;
            }
            // X8 gives at least 8 and up to 16 hex digits. The appended constant keeps the string
            // long enough for the Substring.
            return (hash.ToString("X8") + VJRT_UNYSVW.vjrt_raw_231)
                 .Substring(0, vjruap.xybvfi(34));
        }

        /// <summary>
        /// Encrypts the specified HWID
        /// </summary>
        /// <param name="input">The input</param>
        /// <param name="settings">The license settings.</param>
        /// <returns>The hash code for the provided input</returns>
        public static string ehmcea(string input, int[] settings)
        {
            // settings needs at least 4 entries. A negative entry wraps to a large unsigned value.
            ulong hash = 9832 + (ulong)settings[3];

            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= 99;
            }
            // Keeps only the first 8 hex digits, which are the high-order digits when the value is
            // longer.
            return (hash.ToString("X8") + VJRT_UNYSVW.vjrt_raw_226)
                .Substring(0, 8);
        }

        /// <summary>
        /// Generates license Ids based on hardware ID
        /// </summary>
        /// <param name="input">The input</param>
        /// <param name="settings">The license settings.</param>
        /// <returns>The hash code for the provided input</returns>
        public static string ehmceb(string input, int[] settings)
        {
            ulong hash = 5237;
            for (int i = 0; i < input .Length; i++)
            {
                // settings[0] is added once per character, so it affects longer inputs more.
                hash += (ulong)settings[0];
                hash += input[i];
                hash *= 59;
            }
            return (Convert.ToBase64String(BitConverter.GetBytes(hash)) + VJRT_UNYSVW.vjrt_raw_239)
                .Substring(0, 12);
        }

        /// <summary>
        /// generates a license id
        /// </summary>
        /// <param name="input">The input params</param>
        /// <param name="settings">The license settings.</param>
        /// <returns>The hash code for the provided input</returns>
        public static string ehmcec(string input, int[] settings)
        {
            // settings needs at least 6 entries. If settings[0] is larger than the rest of the
            // sum, the subtraction wraps around.
            ulong hash = 9832 + (ulong)settings[5] - (ulong)settings[0];
            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= 139;
            }
            return (Convert.ToBase64String(BitConverter.GetBytes(hash)) + VJRT_UNYSVW.vjrt_raw_224)
                .Substring(0, 12);
        }

        /// <summary>
        /// Encrypts unencrypted hardware ids that were used in earlier version 1 licenses
        /// </summary>
        /// <param name="input">The unencrypted hardware based on the hardware that is installed</param>
        /// <param name="settings">The license settings that can be used to decipher the authorized hardware id </param>
        /// <returns>The result of the deriving or generating the source string</returns>
        public static int ehmced(string input, int[] settings)
        {
            ulong hash = 7673;
            for (int i = 0; i < input.Length; i++)
            {
                i += i % settings[1] == 0 ? 1 : 0;
                hash += input[input.Length - 1 - i];
                hash *= 101;
            }
            // The cast keeps the low 32 bits. Math.Abs throws OverflowException when those bits
            // equal int.MinValue.
            return Math.Abs((int)hash);
        }
    }
}
