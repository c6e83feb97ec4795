/*
 * Data holder pairing a Value string with Keywords, an optional OriginalValue and an optional
 * integer space width; the constructors differ only in which of these they fill, while
 * containsSpace is computed from Value on every read rather than stored.
 */
using System;
using System.Linq;

namespace IronOcr.Extensions
{
    sealed class Sample
    {
        #region Public Methods

        public Sample()
        {
        }

        public Sample(string v1, string v2)
        {
            Value = v1;
            Keywords = v2;
        }

        public Sample(string v1, string v2, int v3)
        {
            spaceWidth = v3;
            Value = v1;
            Keywords = v2;
        }

        /// <summary>
        /// Three strings fill Value, Keywords and OriginalValue, and spaceWidth keeps its default
        /// of 0.
        /// </summary>
        public Sample(string v1, string v2, string v3)
        {
            Value = v1;
            Keywords = v2;
            OriginalValue = v3;
        }

        public Sample(string v1, string v2, int v3, string v4)
        {
            spaceWidth = v3;
            Keywords = v2;
            Value = v1;
            OriginalValue = v4;
        }

        public string Value { 
            get { return _Value; } 
            set { _Value = value; }
        }

        public string OriginalValue
        {
            get { return _OriginalValue; }
            set { _OriginalValue = value; }
        }

        public bool containsSpace {
            // Searches Value for the visible-space symbol ␣, so Value must be set first, since the
            // parameterless constructor leaves it null.
            get { return this.Value.Contains("␣"); } }

        public int spaceWidth {
            get { return _spaceWidth; }
            set { _spaceWidth = value; }
        }

        public string Keywords
        {
            get { return _Keywords; }
            set { _Keywords = value; }
        }
        #endregion
        #region Private methods
        private string _Value;
        private string _OriginalValue;
        private string _Keywords;
        private int _spaceWidth;
        #endregion
    }
}
