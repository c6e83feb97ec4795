/*
 * Sorts a license key into vjrttl.uftjuk or uftjuh by its shape. tkxdfd removes all whitespace,
 * splits the key twice by two separators, and then checks the leading segments against known
 * prefixes or the trailing segments against digit patterns. The private helpers supply those digit
 * checks.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class vjrttm
    {
        /// <summary>
        /// Compared ordinally, so case-sensitively, against the leading segments of the uppercased,
        /// rejoined part of the key.
        /// </summary>
        private static readonly string[] knownPrefixes =
        {
            vjruao.xybvff(64535),
            vjruao.xybvff(64624),
            vjruao.xybvff(64623)
        };

        /// <summary>
        /// 类型检测
        /// </summary>
        /// <param name="licenseKey">授权码</param>
        /// <returns></returns>
        public static vjrttl tkxdfd(string licenseKey)
        {
            // Every early exit returns uftjuh, so empty keys and keys with too few pieces never
            // reach the prefix or suffix checks.
            if (string.IsNullOrWhiteSpace(licenseKey))
                return vjrttl.uftjuh;
            var array = new string(licenseKey.Where(c => !char.IsWhiteSpace(c)).ToArray());
            var strArray = array.Split((char)vjruap.xybvfi(23));
            if (strArray.Length < vjruap.xybvfi(12))
                return vjrttl.uftjuh;
            var array1 = strArray[vjruap.xybvfi(8)].ToUpperInvariant();
            var strArray1 = array1.Split((char)vjruap.xybvfi(18));
            if (strArray1.Length < vjruap.xybvfi(14))
                return vjrttl.uftjuh;
            // Drops the last vjruap.xybvfi(6) segments and rejoins the rest. The known prefixes
            // are matched against this joined string.
            var source = string.Join(vjruao.xybvff(65527), strArray1.Take(strArray1.Length - vjruap.xybvfi(6)).ToArray());
            if (knownPrefixes.Contains(source, StringComparer.Ordinal))
                return vjrttl.uftjuk;
            // Without a known prefix, the segment count must be exact and the trailing segments
            // must pass HasValidSuffix.
            return strArray1.Length == vjruap.xybvfi(14) && HasValidSuffix(strArray1, strArray1.Length - vjruap.xybvfi(6)) ? vjrttl.uftjuk : vjrttl.uftjuh;
        }

        private static bool HasValidSuffix(string[] segments, int start)
        {
            // The first segment must have 1–4 decimal digits and the next exactly six octal
            // digits; segments start+2 and start+3 are not checked. For example, "7" then "123456"
            // passes, but "123458" fails on the 8.
            if (IsDigits(segments[start], 1, 4) && IsOctalDigits(segments[start + 1], 6))
                return IsDigits(segments[start + 4], 8, 8);
            return false;
        }

        private static bool IsDigits(string segment, int minLength, int maxLength)
        {
            // Length bounds are inclusive, and only ASCII 0–9 are accepted, so other Unicode
            // digits fail.
            if (segment.Length >= minLength && segment.Length <= maxLength)
                return segment.All(c => c >= '0' && c <= '9');
            return false;
        }

        private static bool IsOctalDigits(string segment, int length)
        {
            if (segment.Length == length)
                return segment.All(c => c >= '0' && c <= '7');
            return false;
        }
    }
}
