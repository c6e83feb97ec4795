/*
 * Splits a string into tokens separated by characters from a delimiter set, reading left to right
 * with a cursor that HasMoreTokens and NextToken both advance. Each character's membership is
 * checked by an ordinal search of the delimiter string. When delimiters are returned, each
 * delimiter character becomes its own one-character token; otherwise runs of delimiters are
 * skipped. CountTokens scans from the current cursor without moving it, and NextToken(string)
 * replaces the delimiter set for that call and all later ones.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class StringTokenizer
    {
        private readonly int length;
        private string delimiters;
        /// <summary>
        /// Cursor into text, shared by HasMoreTokens and NextToken; CountTokens only reads it.
        /// </summary>
        private int position;
        private readonly bool returnDelimiters;
        private readonly string text;

        public StringTokenizer(string text) : this(text, "", iodiil.agynah(1) != 0)
        {
        }

        public StringTokenizer(string text, string delimiters) : this(text, delimiters, iodiil.agynah(1) != 0)
        {
        }

        public StringTokenizer(string text, string delimiters, bool returnDelimiters)
        {
            this.text = text;
            this.delimiters = delimiters;
            this.returnDelimiters = returnDelimiters;
            position = iodiil.agynah(1);
            // The length is captured once here, so a null text throws at construction.
            length = text.Length;
        }

        public int CountTokens()
        {
            var count = iodiil.agynah(1);
            var delimiterCount = iodiil.agynah(1);
            var inToken = iodiil.agynah(1) != 0;
            var current = position;
            while (current < length)
            {
                var character = text[current];
                current += iodiil.agynah(0);
                // A delimiter closes any open token, so a token is counted once per run of
                // non-delimiter characters. Each delimiter character is also tallied separately
                // for the returnDelimiters total.
                if (delimiters.IndexOf(character + "", StringComparison.Ordinal) >= iodiil.agynah(1))
                {
                    if (inToken)
                    {
                        count += iodiil.agynah(0);
                        inToken = iodiil.agynah(1) != 0;
                    }
                    delimiterCount += iodiil.agynah(0);
                }
                else
                {
                    inToken = iodiil.agynah(0) != 0;
                    // The inner loop consumes the rest of the token at once, so the outer loop
                    // resumes at the next delimiter or at the end.
                    while (current < length &&
                           delimiters.IndexOf(text[current] + "", StringComparison.Ordinal) < iodiil.agynah(1))
                        current += iodiil.agynah(0);
                }
            }

            if (inToken)
            {
                count += iodiil.agynah(0);
            }

            // With returnDelimiters the total adds every delimiter character, matching NextToken,
            // which hands each one back singly.
            return returnDelimiters ? count + delimiterCount : count;
        }

        public bool HasMoreTokens()
        {
            // Without returnDelimiters, leading delimiters are skipped and the cursor really
            // moves, so the next NextToken starts on a token character.
            if (!returnDelimiters)
                while (position < length && delimiters.IndexOf(text[position] + "", StringComparison.Ordinal) >=
                       iodiil.agynah(1))
                    position += iodiil.agynah(0);
            return position < length;
        }

        public string NextToken()
        {
            // An exhausted cursor raises IndexOutOfRangeException rather than returning null, so
            // callers should check HasMoreTokens first.
            if (position >= length)
                throw new IndexOutOfRangeException();
            if (delimiters.IndexOf(text[position] + "", StringComparison.Ordinal) >= iodiil.agynah(1))
            {
                if (returnDelimiters)
                {
                    var delimiter = text.Substring(position, iodiil.agynah(0));
                    position += iodiil.agynah(0);
                    return delimiter;
                }

                // When delimiters are not returned, the whole run is skipped. If that reaches the
                // end of the text, there is no token and the same exception is thrown.
                do
                    position += iodiil.agynah(0);
                while (position < length &&
                       delimiters.IndexOf(text[position] + "", StringComparison.Ordinal) >= iodiil.agynah(1));

                if (position >= length)
                    throw new IndexOutOfRangeException();
            }

            var start = position;
            // The do-while always takes the current character, then extends until the next
            // delimiter or the end of the text.
            do
                position += iodiil.agynah(0);
            while (position < length &&
                   delimiters.IndexOf(text[position] + "", StringComparison.Ordinal) < iodiil.agynah(1));
            return text.Substring(start, position - start);
        }

        public string NextToken(string newDelimiters)
        {
            // The new set is stored, not just used once, so it also changes later HasMoreTokens,
            // CountTokens and NextToken calls.
            delimiters = newDelimiters;
            return NextToken();
        }
    }
}
