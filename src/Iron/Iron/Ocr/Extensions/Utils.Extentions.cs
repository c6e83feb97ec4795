/*
 * String helpers for the licensing code: marker detection, a Contains that takes a
 * StringComparison, replacement of the first match, key normalization, and hex encoding of a
 * double's bytes.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class EvtaLiawareExtentions
    {
        public static bool ContainsEitherMarker(string value)
        {
            // Either marker, Locale._21 or Locale._22, matched with invariant culture, makes the
            // result true. A null value throws from IndexOf inside Contains.
            if (!value.Contains(Locale._21, StringComparison.InvariantCulture))
            {
                return value.Contains(Locale._22, StringComparison.InvariantCulture);
            }

            return true;
        }

        /// <summary>
        /// Contains method with comparison.
        /// </summary>
        /// <param name="baseString"></param>
        /// <param name="valueToCompare"></param>
        /// <param name="comp"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static bool Contains(this string baseString, string valueToCompare, StringComparison comp)
        {
            // Only the search value is checked for null. A null baseString fails at IndexOf
            // instead.
            if (valueToCompare == null)
            {
                throw new ArgumentNullException(Locale._0);
            }

            return  baseString.IndexOf(valueToCompare, comp) != -1;
        }
        
        public static string ReplaceFirst(string str, string search, string replace)
        {
            var place = str.IndexOf(search, StringComparison.InvariantCulture);
            if (place >= 0)
            {
                // Only the first match is replaced. For example, ("a-b-c", "-", "+") gives
                // "a+b-c", and no match returns the input unchanged.
                return str.Substring(0, place) + replace + str.Substring(place + search.Length);
            }
            return str;
        }

        /// <summary>
        /// Trims and removes dashes from a key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string Sanitize(this string key)
        {
            // The key is upper-cased, trimmed and stripped of dashes. For example, " ab-cd "
            // becomes "ABCD".
            return key.ToUpperInvariant().Trim().Replace("-", string.Empty);
        }
        
        public static string ReverseDouble(double value)
        {
            // The bytes come in the machine's byte order, as BitConverter.IsLittleEndian reports
            // it.
            var array = BitConverter.GetBytes(value);
            return BitConvertor.ByteArrayToHexString(array, false);
        }
    }
}
