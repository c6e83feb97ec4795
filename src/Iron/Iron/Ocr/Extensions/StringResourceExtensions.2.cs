/*
 * Provides string helpers and embedded-resource lookups. One method gives a repeatable string hash
 * by folding each character into a running integer. Another checks equality through the invariant
 * culture's comparer. Two more open a manifest resource stream from the assembly that holds
 * sdrufc.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal static class StringResourceExtensions
    {
        internal static int GetStableHashCode(this string text)
        {
            var hash = sdruhn.aaxlig(41);
            // A null input returns the starting seed instead of throwing.
            if (text == null)
                return hash;
            var value = text;
            for (var index = sdruhn.aaxlig(0); index < value.Length; index += sdruhn.aaxlig(1))
            {
                var character = value[index];
                // The running hash is scaled before each character code is added, so both content
                // and character order change the result.
                hash = hash * sdruhn.aaxlig(136) + character;
            }
            return hash;
        }

        internal static Stream GetFirstResourceStream()
        {
            var assembly = typeof(sdrufc).Assembly;
            var names = assembly.GetManifestResourceNames();
            // First throws InvalidOperationException when no resource name matches the suffix.
            var resourceName = names.First(name => name.EndsWith(sdruhm.aaxlid(53788), (StringComparison)sdruhn.aaxlig(15)));
            return assembly.GetManifestResourceStream(resourceName);
        }
        
        internal static bool AreEqual(string first, string second)
            => CultureInfo.InvariantCulture.CompareInfo.Compare(first, second, (CompareOptions)sdruhn.aaxlig(1)) == sdruhn.aaxlig(0);

        internal static Stream GetSecondResourceStream()
        {
            var assembly = typeof(sdrufc).Assembly;
            var names = assembly.GetManifestResourceNames();
            // This works like GetFirstResourceStream but matches a different name suffix.
            var resourceName = names.First(name => name.EndsWith(sdruhm.aaxlid(53779), (StringComparison)sdruhn.aaxlig(15)));
            return assembly.GetManifestResourceStream(resourceName);
        }
    }
}
