/*
 * Holds two process-wide lookup tables as static properties, a map from string to int array and a
 * map from string to string. Neither is created here, so both read as null until a caller assigns
 * them.
 */
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Caches data sets for future performance
    /// </summary>
    internal static class Cache
    {
        public static Dictionary<string, int[]> VersionLookup
        {
            get => _versionLookup;
            set => _versionLookup = value;
        }

        static Dictionary<string, int[]> _versionLookup;

        public static Dictionary<string, string> OsVersionCache
        {
            get => _OsVersionCache;
            set => _OsVersionCache = value;
        }

        static Dictionary<string, string> _OsVersionCache;
    }
}
