/*
 * Replaces every non-overlapping match of a search string, using a caller-chosen StringComparison,
 * in one left-to-right pass that copies unmatched spans and the replacement into a StringBuilder.
 */
using System;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal static class StringExtensions
    {
        public static string ReplaceCaseInsensitive(this string Text, string SearchString, string Replacement, StringComparison ComparisonType)
        {
            if (Text == null)
            {
                throw new ArgumentNullException("Text");
            }

            // Empty text returns before the search string is checked, so a null or empty search
            // string is not rejected here.
            if (Text.Length == 0)
            {
                return Text;
            }

            if (SearchString == null)
            {
                throw new ArgumentNullException("SearchString");
            }

            if (SearchString.Length == 0)
            {
                throw new ArgumentException("SearchString is an empty string");
            }

            StringBuilder stringBuilder = new StringBuilder(Text.Length);
            // A null or empty replacement deletes each match.
            var ReplacementIsNullOrEmpty = string.IsNullOrEmpty(Replacement);
            int Index = 0;
            while (true)
            {
                int Index2 = Text.IndexOf(SearchString, Index, ComparisonType);
                if (Index2 != -1)
                {
                    int Difference = Index2 - Index;
                    if (Difference > 0)
                    {
                        stringBuilder.Append(Text, Index, Difference);
                    }

                    if (!ReplacementIsNullOrEmpty)
                    {
                        stringBuilder.Append(Replacement);
                    }

                    // Example: "aXbX", search "x", OrdinalIgnoreCase: matches at 1 and 3 copy "a"
                    // then "b"; Index ends at 4, the length, so it returns with no final copy.
                    Index += Difference + SearchString.Length;
                    if (Index == Text.Length)
                    {
                        return stringBuilder.ToString();
                    }

                    continue;
                }

                // Once no match remains, the rest of the text from Index is copied.
                int Length = Text.Length - Index;
                stringBuilder.Append(Text, Index, Length);
                break;
            }

            return stringBuilder.ToString();
        }
    }
}
