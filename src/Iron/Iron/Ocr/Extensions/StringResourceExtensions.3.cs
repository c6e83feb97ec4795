/*
 * Provides string helpers and access to resources embedded in the assembly that defines oxyizw.
 * GetStableHashCode folds each character into a running integer. EqualsIgnoreCaseInvariant
 * compares two strings without regard to case under the invariant culture. The two stream getters
 * differ only in the name suffix they search for.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Iron.Ocr.Extensions;
namespace Iron.Ocr.Extensions
{
    internal static class StringResourceExtensions
    {
        /// <summary>
        /// The hash depends only on the characters, so it gives the same result on every run. For
        /// "ab" with seed s and multiplier m, the result is (s*m + 'a')*m + 'b'.
        /// </summary>
        internal static int GetStableHashCode(this string value)
        {
            int num = oxyjch.gvdrlk(531);
            // Null and empty strings both return the seed unchanged.
            if (value == null)
            {
                return num;
            }
            string text = value;
            for (int i = oxyjch.gvdrlk(0); i < text.Length; i += oxyjch.gvdrlk(1))
            {
                char c = text[i];
                // Overflow wraps around unless the project enables checked arithmetic.
                num = num * oxyjch.gvdrlk(102) + (int)c;
            }
            return num;
        }
        internal static Stream GetFirstResourceStream()
        {
            Assembly executingAssembly = typeof(oxyizw).Assembly;
            string[] manifestResourceNames = executingAssembly.GetManifestResourceNames();
            // First throws InvalidOperationException when no resource name ends with the suffix.
            string resourceName = System.Linq.Enumerable.First<string>(manifestResourceNames, (name) => name.EndsWith(oxyjcg.gvdrlh(63020), StringComparison.OrdinalIgnoreCase));
            return executingAssembly.GetManifestResourceStream(resourceName);
        }
        internal static bool EqualsIgnoreCaseInvariant(string first, string second)
        {
            return CultureInfo.InvariantCulture.CompareInfo.Compare(first, second, CompareOptions.IgnoreCase) == oxyjch.gvdrlk(0);
        }
        internal static Stream GetSecondResourceStream()
        {
            Assembly executingAssembly = typeof(oxyizw).Assembly;
            string[] manifestResourceNames = executingAssembly.GetManifestResourceNames();
            string resourceName = System.Linq.Enumerable.First<string>(manifestResourceNames, (name) => name.EndsWith(oxyjcg.gvdrlh(63013), StringComparison.OrdinalIgnoreCase));
            return executingAssembly.GetManifestResourceStream(resourceName);
        }
    }
}
