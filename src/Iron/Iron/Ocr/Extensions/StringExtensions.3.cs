/*
 * Replaces every occurrence of a substring under the given comparison, copying the text between
 * matches and appending the replacement; a null or empty replacement deletes matches. Null input
 * or search text throws, empty input is returned as is, and empty search text throws.
 */
using System;
using System.Text;

namespace Iron.Ocr.Extensions
{
    static class StringExtensions
    {
        public static string ReplaceWithEscape(this string input, string replace, string with, StringComparison stringComparison)
        {
            if (input == null) throw new ArgumentNullException(nameof(input));
            if (input.Length == 0) return input;
            if (replace == null) throw new ArgumentNullException(nameof(replace));
            if (replace.Length == 0) throw new ArgumentException("String cannot be empty.");

            StringBuilder result = new StringBuilder(input.Length);
            bool isReplacementNullOrEmpty = string.IsNullOrEmpty(with);
            int previousIndex = 0;
            int index;

            while ((index = input.IndexOf(replace, previousIndex, stringComparison)) != -1)
            {
                int segmentLength = index - previousIndex;
                // Back-to-back matches leave an empty segment, which is skipped: "aXXb" with X
                // replaced by Y yields a, Y, Y, b.
                bool isEscaped = segmentLength == 0;

                if (!isEscaped)
                {
                    result.Append(input, previousIndex, segmentLength);
                }

                if (!isReplacementNullOrEmpty)
                {
                    result.Append(with);
                }

                previousIndex = index + replace.Length;
                // A match that ends the input returns early, with no remainder to copy.
                if (previousIndex == input.Length) return result.ToString();
            }

            int remainingLength = input.Length - previousIndex;
            result.Append(input, previousIndex, remainingLength);
            return result.ToString();
        }
    }
}
