/*
 * Holds string and embedded-resource helpers: a content-based string hash, a culture-invariant
 * case-insensitive comparison, and two openers that return the stream of the first manifest
 * resource in tetjjf's assembly whose name has a given ending.
 */
using Iron.Ocr;
using System;
using System.IO;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal static class StringAndResourceExtensions
{
    internal static int GetStableHashCode(this string text)
    {
        // Null text returns this seed unchanged.
        int hash = tetjmj.ahrtge(46);

        if (text == null)
            return hash;
        
        foreach (var character in text) 
            hash = (hash * tetjmj.ahrtge(31)) + character;

        return hash;
    }

    internal static Stream OpenFirstResourceStream()
    {
        var assembly = typeof(tetjjf).Assembly;
        var resourceNames = assembly.GetManifestResourceNames();
        // First throws InvalidOperationException if no resource name matches.
        var thresholdResource = resourceNames.First(x => x.EndsWith(tetjmi.ahrtgb(99038), (StringComparison)tetjmj.ahrtge(14)));
        return assembly.GetManifestResourceStream(thresholdResource);
    }

    internal static bool EqualsIgnoreCase(string first, string second)
    {
        return System.Globalization.CultureInfo.InvariantCulture.CompareInfo.Compare(first, second, System.Globalization.CompareOptions.IgnoreCase) == 0;
    }

    internal static Stream OpenSecondResourceStream()
    {
        var assembly = typeof(tetjjf).Assembly;
        var resourceNames = assembly.GetManifestResourceNames();
        var thresholdResource = resourceNames.First(x => x.EndsWith(tetjmi.ahrtgb(98967), (StringComparison)tetjmj.ahrtge(14)));
        return assembly.GetManifestResourceStream(thresholdResource);
    }
}
