/*
 * Records one search match: its starting Index, the Length of the matched span and the matched
 * Word. The properties store whatever they are given, so nothing ties Length to Word's length or
 * keeps Index non-negative.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class SearchMatch
    {
        private int index;
        private int length;
        private string word;

        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        public int Length
        {
            get
            {
                return length;
            }

            set
            {
                length = value;
            }
        }

        public string Word
        {
            get
            {
                return word;
            }

            set 
            {
                word = value;
            }
        }
    }
}
