/*
 * Turns a text of page specifications into an ArrayList of page numbers, and wraps an iodgqj value
 * in an iodgmo subclass. A character tokenizer (ReadChar, UnreadChar, NextToken) walks the shared
 * characters array through the position cursor and turns it into number and word tokens. pmttwo
 * drives one parser by calling pmttwl repeatedly and reads the range and parity fields it leaves
 * behind. For each round it clamps the range to pageCount, then adds pages in ascending or
 * descending order, or calls wgxnwx on already collected pages when excludeRange is set. iodgrl
 * stores one iodgqj, compares by reference and hashes by that stored item.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed partial class iodgrk
    {
        /// <summary>
        /// States of the NextToken scanner; the switch picks its branch from these.
        /// </summary>
        private const int StateNumber = 1;
        private const int StateOther = 3;
        private const int StateStart = 0;
        private const string Delimiters = "-,!0123456789";
        private const int StateWord = 2;
        protected const int TokenKind1 = 1;
        protected const int TokenKind6 = 6;
        protected const char EndOfInput = '\uFFFF';
        protected const int TokenKind2 = 2;
        protected const int TokenKind3 = 3;
        protected const int TokenKind5 = 5;
        protected const int TokenKind4 = 4;
        /// <summary>
        /// Parse results that pmttwl leaves for pmttwo to read after each call: the two parity
        /// flags, the range bounds and whether the range is excluded.
        /// </summary>
        protected bool evenPagesOnly;
        protected int rangeEnd;
        protected bool excludeRange;
        protected int rangeStart;
        protected int numberValue;
        protected bool oddPagesOnly;
        /// <summary>
        /// Text of the last number or word token; words are lowercased with the invariant culture.
        /// </summary>
        protected string tokenText;
        /// <summary>
        /// Read cursor into characters, shared by ReadChar, UnreadChar and NextToken.
        /// </summary>
        protected int position;
        protected char[] characters;

        /// <summary>
        /// Copies the text into a char array and puts the cursor at its starting value.
        /// </summary>
        protected iodgrk(string text)
        {
            this.position = iodiil.agynah(1);
            this.characters = text.ToCharArray();
        }

        /// <summary>
        /// Sets both parity flags from the last word token; "total" or "page" assign them one way,
        /// "odd" or "even" the opposite way, and any other word leaves them unchanged.
        /// </summary>
        private void ApplyParityKeyword()
        {
            if (this.tokenText.Equals("total") || this.tokenText.Equals("page"))
            {
                this.oddPagesOnly = iodiil.agynah(0) != 0;
                this.evenPagesOnly = iodiil.agynah(1) != 0;
            }
            else if (this.tokenText.Equals("odd") || this.tokenText.Equals("even"))
            {
                this.oddPagesOnly = iodiil.agynah(1) != 0;
                this.evenPagesOnly = iodiil.agynah(0) != 0;
            }
        }

        /// <summary>
        /// Skips characters whose code is not above a threshold and returns the first one above it;
        /// once the text runs out it returns a sentinel that NextToken checks for.
        /// </summary>
        protected char ReadChar()
        {
            while (this.position < this.characters.Length)
            {
                char ch = this.characters[this.position];
                this.position += iodiil.agynah(0);
                if (ch > iodiil.agynah(44))
                    return ch;
            }

            return (char) iodiil.agynah(235);
        }

        /// <summary>
        /// Steps the cursor back so the character that ended a token is read again by the next
        /// call; the cursor is never moved below its floor value.
        /// </summary>
        protected void UnreadChar()
        {
            this.position -= iodiil.agynah(0);
            if (this.position < iodiil.agynah(1))
                this.position = iodiil.agynah(1);
        }

        /// <summary>
        /// Scans one token with a state machine: the start state either returns a code for a single
        /// special character or stores the character and moves to the number or word state,
        /// depending on whether it lies between two bounds.
        /// </summary>
        protected int NextToken
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                int state = iodiil.agynah(1);
                while (true)
                {
                    char c = this.ReadChar();
                    if (c == iodiil.agynah(235))
                    {
                        // At end of input, a pending number or word is finished, just as it would
                        // be on a delimiter; otherwise an end code is returned.
                        if (state == iodiil.agynah(0))
                        {
                            // int.Parse throws if the collected text does not fit an int.
                            this.numberValue = int.Parse(this.tokenText = stringBuilder.ToString());
                            return iodiil.agynah(4);
                        }

                        if (state == iodiil.agynah(11))
                        {
                            // Invariant lowercasing makes keyword matches such as "odd"
                            // independent of the current culture.
                            this.tokenText = stringBuilder.ToString().ToLower(CultureInfo.InvariantCulture);
                            return iodiil.agynah(8);
                        }

                        return iodiil.agynah(7);
                    }

                    switch (state)
                    {
                        case StateStart:
                            if (c == iodiil.agynah(114))
                                return iodiil.agynah(6);
                            if (c == iodiil.agynah(79))
                                return iodiil.agynah(0);
                            if (c == iodiil.agynah(10))
                                return iodiil.agynah(11);
                            stringBuilder.Append(c);
                            if (c < iodiil.agynah(85) || c > iodiil.agynah(77))
                                state = iodiil.agynah(11);
                            else
                                state = iodiil.agynah(0);
                            break;
                        case StateNumber:
                            // Characters inside the bounds extend the number; the first character
                            // outside them is pushed back and the number is parsed.
                            if (c >= iodiil.agynah(85) && c <= iodiil.agynah(77))
                            {
                                stringBuilder.Append(c);
                                break;
                            }

                            this.UnreadChar();
                            this.numberValue = int.Parse(this.tokenText = stringBuilder.ToString());
                            return iodiil.agynah(4);
                        case StateWord:
                            // The ordinal position of the character in the delimiter list ("-,!"
                            // and digits) decides whether the word grows or ends; the character
                            // that ends it is pushed back for the next token.
                            if ("-,!0123456789".IndexOf(c.ToString(), StringComparison.Ordinal) < iodiil.agynah(1))
                            {
                                stringBuilder.Append(c);
                                break;
                            }

                            this.UnreadChar();
                            this.tokenText = stringBuilder.ToString().ToLower(CultureInfo.InvariantCulture);
                            return iodiil.agynah(8);
                    }
                }
            }
        }

        /// <summary>
        /// Collects pages in the order they are added, appending across rounds without checking for
        /// repeats, so duplicates can occur.
        /// </summary>
        public static ArrayList pmttwo(string text, int pageCount)
        {
            ArrayList arrayList = new ArrayList();
            bool done = iodiil.agynah(1) != 0;
            iodgrk parser = new iodgrk(text);
            while (!done)
            {
                done = parser.pmttwl();
                // Rounds where pmttwl set no bound and no parity flag add nothing.
                if (parser.rangeStart == -1 && parser.rangeEnd == -1 &&
                    !parser.evenPagesOnly && !parser.oddPagesOnly)
                    continue;
                // Clamps the range; for example, with pageCount 10 an end of 15 becomes 10, and a
                // start above 10 becomes 10.
                if (parser.rangeStart < iodiil.agynah(0))
                    parser.rangeStart = iodiil.agynah(0);
                if (parser.rangeEnd < iodiil.agynah(0) || parser.rangeEnd > pageCount)
                    parser.rangeEnd = pageCount;
                if (parser.rangeStart > pageCount)
                    parser.rangeStart = pageCount;
                int step = iodiil.agynah(0);
                if (parser.excludeRange)
                {
                    // Exclusion accepts a reversed range by swapping the bounds first.
                    if (parser.rangeStart > parser.rangeEnd)
                    {
                        int rangeStart = parser.rangeStart;
                        parser.rangeStart = parser.rangeEnd;
                        parser.rangeEnd = rangeStart;
                    }

                    iodgec enumerator = new iodgec(arrayList);
                    // Walks the pages collected so far; pages that fail the parity test stay
                    // untouched, and wgxnwx is called on each remaining page that lies inside the
                    // range.
                    while (enumerator.wgxnwu())
                    {
                        int page = (int) enumerator.wgxnwv();
                        if (parser.evenPagesOnly && (page & iodiil.agynah(0)) == iodiil.agynah(0))
                            continue;
                        if (parser.oddPagesOnly && (page & iodiil.agynah(0)) == 0)
                            continue;
                        if (page >= parser.rangeStart && page <= parser.rangeEnd)
                            enumerator.wgxnwx();
                    }
                }
                else if (parser.rangeStart > parser.rangeEnd)
                {
                    // A reversed range walks downward from rangeStart to rangeEnd, inclusive; with
                    // a parity flag the step grows in size and the start is adjusted to the wanted
                    // parity first.
                    step = -1;
                    if (parser.oddPagesOnly || parser.evenPagesOnly)
                    {
                        step -= iodiil.agynah(0);
                        if (parser.evenPagesOnly)
                            parser.rangeStart &= iodiil.agynah(128);
                        else
                            parser.rangeStart -= (parser.rangeStart & iodiil.agynah(0)) == iodiil.agynah(0)
                                ? iodiil.agynah(1)
                                : iodiil.agynah(0);
                    }

                    int index = parser.rangeStart;
                    while (index >= parser.rangeEnd)
                    {
                        arrayList.Add((object) index);
                        index += step;
                    }
                }
                else
                {
                    // A forward range uses a positive step, which grows under a parity flag after
                    // the start is aligned by OR or by addition.
                    if (parser.oddPagesOnly || parser.evenPagesOnly)
                    {
                        step += iodiil.agynah(0);
                        if (parser.oddPagesOnly)
                            parser.rangeStart |= iodiil.agynah(0);
                        else
                            parser.rangeStart += (parser.rangeStart & iodiil.agynah(0)) == iodiil.agynah(0)
                                ? iodiil.agynah(0)
                                : iodiil.agynah(1);
                    }

                    // Both bounds are inclusive, so start 4 and end 4 add just page 4.
                    for (int index = parser.rangeStart; index <= parser.rangeEnd; index += step)
                        arrayList.Add((object) index);
                }
            }

            return arrayList;
        }
    }

    /// <summary>
    /// Holds one iodgqj and passes fixed arguments to the base constructor.
    /// </summary>
    internal sealed class iodgrl : iodgmo
    {
        private readonly iodgqj item;

        public iodgrl(iodgqj item) : base(iodiil.agynah(4), iodiil.agynaj(18), iodiil.agynaj(18), iodiil.agynaj(18))
        {
            this.item = item;
        }

        /// <summary>
        /// Equality is by reference only, while the hash comes from the wrapped item, so two
        /// wrappers of the same item are unequal but share a hash code.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (object)this == obj;
        }

        public override int GetHashCode()
        {
            return this.mtobpk.GetHashCode();
        }

        public iodgqj mtobpk
        {
            get
            {
                return this.item;
            }
        }
    }
}
