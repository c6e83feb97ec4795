/*
 * Formats a byte count as a whole number with a base-1024 unit: for 3072 bytes, log base 1024 is
 * 1.58, which floors to 1, so the result is "3 KB".
 */
using System;

namespace Talrarel.Analyzer.Console
{
    internal static class LongExtensions
    {
        private static string[] suf = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
        public static string GetFileSizeString(this long sizeInBytes)
        {
            if (sizeInBytes == 0)
                return "0 B";

            int place = Convert.ToInt32(Math.Floor(Math.Log(sizeInBytes, 1024)));
            double divisor = Math.Pow(1024, place);
            ulong formatted = Convert.ToUInt64(Math.Round(sizeInBytes / divisor, 1));
            return string.Format("{0} {1}", formatted.ToString(), suf[place]);

        }
    }
}
