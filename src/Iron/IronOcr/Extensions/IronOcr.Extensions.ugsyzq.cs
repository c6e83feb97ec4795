/*
 * Parses one entry line into a ugsyzp and returns null when the line lacks the expected prefix or
 * a category. After the prefix is removed, each field is looked up by key with ugsyza.grqntf,
 * using the same separator character and flag, so every field comes from the same remainder of the
 * line.
 */
using System;
using System.Security;

namespace IronOcr.Extensions
{
    internal sealed class ugsyzq : ugsyza
    {
        public override ugsyyw ytsjyg(ugsyrk entry)
        {
            var line = entry.achcwz;

            if (!line.StartsWith(ugszat.ydkbow("", 59243)))
            {
                return null;
            }

            // All lookups below see only the text after the prefix.
            line = line.Substring(ugszat.ydkbow("", 59243).Length);

            var category = ugsyza.grqntf(ugszat.ydkbow("", 57692), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);
            if (string.IsNullOrEmpty(category))
            {
                return null;
            }

            var tag = ugsyza.grqntf(ugszat.ydkbow("", 60135), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);
            var classificationReasoning = ugsyza.grqntf(ugszat.ydkbow("", 60310), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);
            // A missing reasoning gets a fallback value, but an empty one is kept, unlike
            // category, where empty also rejects the line.
            if (classificationReasoning == null)
            {
                classificationReasoning = ugszat.ydkbow("", 58488);
            }

            var isPlaceholder = ugszaq.ydkbom(2) != 0;
            var style = ugsyza.grqntf(ugszat.ydkbow("", 63231), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);
            var placeholderValueString = ugsyza.grqntf(ugszat.ydkbow("", 57753), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);

            if (placeholderValueString != null)
            {
                // A placeholder value becomes the style when no style was given and it matches
                // neither comparison string. For example, value abc with no style becomes style
                // abc, and the flag keeps its default.
                if (style == null
                    && string.Compare(ugszat.ydkbow("", 59335), placeholderValueString, (StringComparison) ugszaq.ydkbom(6)) != 0
                    && string.Compare(ugszat.ydkbow("", 61019), placeholderValueString, (StringComparison) ugszaq.ydkbom(6)) != 0)
                {
                    style = placeholderValueString;
                }
                else
                {
                    // bool.TryParse sets the flag to false when parsing fails, so an unparsable
                    // value here overrides the default.
                    bool.TryParse(placeholderValueString, out isPlaceholder);
                }
            }

            var destination = ugsyza.grqntf(ugszat.ydkbow("", 62863), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);
            var feedback = ugsyza.grqntf(ugszat.ydkbow("", 57626), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);
            var parameter = ugsyza.grqntf(ugszat.ydkbow("", 58054), line, (char) ugszaq.ydkbom(94), ugszaq.ydkbom(2) != 0);

            return new ugsyzp(classificationReasoning, category, tag, isPlaceholder, destination, feedback, parameter, style);
        }
    }
}
