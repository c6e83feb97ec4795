/*
 * Replaces each occurrence of oldValue in a string with newValue, matching under a
 * StringComparison chosen by the caller, such as a case-insensitive one.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class StringExtensions
    {
        public static string ReplaceWithComparison(this string source, string oldValue, string newValue, StringComparison comparisonType)
        {
            if (source == null)
                throw new ArgumentNullException(tetjmi.ahrtgb(33192));

            // An empty source is returned before oldValue is checked, so it does not throw even
            // when oldValue is null.
            if (source.Length == 0)
                return source;

            if (oldValue == null)
                throw new ArgumentNullException(tetjmi.ahrtgb(33204));

            // IndexOf finds an empty oldValue at the search position without moving past it, so
            // the loop would never end; it is rejected here.
            if (oldValue.Length == 0)
                throw new ArgumentException(tetjmi.ahrtgb(33213));

            System.Text.StringBuilder builder = new System.Text.StringBuilder(source.Length);

            // A null or empty newValue means each match is simply removed.
            bool newValueIsEmpty = string.IsNullOrEmpty(newValue);

            int index;

            int position = tetjmj.ahrtge(0);

            int remaining;

            while ((index = source.IndexOf(oldValue, position, comparisonType)) != -1)
            {
                int length = index - position;

                bool isEmptySegment = length == tetjmj.ahrtge(0);

                if (!isEmptySegment)
                    builder.Append(source, position, length);

                if (!newValueIsEmpty)
                    builder.Append(newValue);

                // The search resumes after the whole match, so overlapping matches are not
                // replaced; a match ending at the end of source returns at once with no tail to
                // append.
                position = index + oldValue.Length;

                if (position == source.Length)
                    return builder.ToString();
            }

            remaining = source.Length - position;
            builder.Append(source, position, remaining);

            return builder.ToString();
        }
    }
}
