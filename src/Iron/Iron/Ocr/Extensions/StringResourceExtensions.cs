/*
 * Offers a string hash computed only from the string's characters, a culture-invariant string
 * comparison, and two accessors that open embedded resources of this assembly chosen by the end of
 * their names.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal static class StringResourceExtensions
    {
        /// <summary>
        /// Starting from a seed, multiplies the hash and adds each character in turn; null returns
        /// the seed and an empty string also yields the seed. Unlike string.GetHashCode, the result
        /// depends only on the characters, so it is the same in every run, and in an unchecked
        /// context int overflow wraps.
        /// </summary>
        internal static int GetStableHashCode(this string value)
        {
            int hash = vjruap.xybvfi(46);
            if (value == null)
            {
                return hash;
            }

            string text = value;
            for (int i = vjruap.xybvfi(0); i < text.Length; i += vjruap.xybvfi(1))
            {
                char character = text[i];
                hash = hash * vjruap.xybvfi(31) + character;
            }

            return hash;
        }

        internal static Stream OpenPrimaryResourceStream()
        {
            Assembly assembly = typeof(StringResourceExtensions).Assembly;
            // First throws InvalidOperationException when no resource name matches; when several
            // match, the first one listed is opened.
            string name = assembly.GetManifestResourceNames().First((string resourceName) => resourceName.EndsWith(vjruao.xybvff(68687), (StringComparison)vjruap.xybvfi(14)));
            return assembly.GetManifestResourceStream(name);
        }

        /// <summary>
        /// The strings count as equal when the invariant-culture comparison, using the options
        /// given by the cast, returns zero.
        /// </summary>
        internal static bool AreEqual(string first, string second) => System.Globalization.CultureInfo.InvariantCulture.CompareInfo.Compare(first, second, (System.Globalization.CompareOptions)vjruap.xybvfi(1)) == vjruap.xybvfi(0);

        internal static Stream OpenSecondaryResourceStream()
        {
            Assembly assembly = typeof(StringResourceExtensions).Assembly;
            // Same lookup as the primary stream but with a different name suffix, so it also
            // throws when nothing matches.
            string name = assembly.GetManifestResourceNames().First((string resourceName) => resourceName.EndsWith(vjruao.xybvff(68676), (StringComparison)vjruap.xybvfi(14)));
            return assembly.GetManifestResourceStream(name);
        }
    }
}
