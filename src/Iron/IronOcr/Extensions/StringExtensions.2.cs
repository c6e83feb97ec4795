/*
 * Adds a Replace overload that matches according to a StringComparison. It searches with IndexOf
 * and builds the result in a StringBuilder.
 */
using System;
using System.Text;

namespace IronOcr.Extensions
{
    internal static class StringExtensions
    {
        public static string Replace(this string str, string oldValue, string newValue, StringComparison comparisonType)
        {
            if (str == null)
            {
                throw new ArgumentNullException(StringResources.Get("", 63147));
            }

            // An empty input returns before oldValue is checked, so a null or empty oldValue is
            // accepted in that case.
            if (str.Length == 0)
            {
                return str;
            }

            if (oldValue == null)
            {
                throw new ArgumentNullException(StringResources.Get("", 60733));
            }

            if (oldValue.Length == 0)
            {
                throw new ArgumentException(StringResources.Get("", 58889));
            }

            StringBuilder builder = new StringBuilder(str.Length);
            // A null newValue behaves like an empty one, which deletes every match.
            bool isReplacementEmpty = string.IsNullOrEmpty(newValue);
            int start = 0;
            int index;

            while ((index = str.IndexOf(oldValue, start, comparisonType)) != -1)
            {
                int count = index - start;
                if (count != 0)
                {
                    builder.Append(str, start, count);
                }

                if (!isReplacementEmpty)
                {
                    builder.Append(newValue);
                }

                // The search resumes after the match, so matches never overlap. For example,
                // replacing "x" with "-" in "aXa" while ignoring case: the match at 1 appends "a"
                // and "-", start becomes 2, and no further match appends "a", giving "a-a".
                start = index + oldValue.Length;
                // When a match ends exactly at the end of the string, the method returns here and
                // skips appending an empty remainder.
                if (start == str.Length)
                {
                    return builder.ToString();
                }
            }

            builder.Append(str, start, str.Length - start);
            return builder.ToString();
        }
    }
}
