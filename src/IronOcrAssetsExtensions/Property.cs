/*
 * Parses text into a named property, whose value tlpyzl.xmwmhf builds from the text after a
 * separator character. Setting the name or the value clears cachedText.
 */
using System;


namespace IronOcr.Assets.Extensions

{
    internal sealed class Property
    {
        private string name;
        private tlpyzl value;
        /// <summary>
        /// Both setters reset this to null, so any text derived from an earlier name or value is
        /// dropped.
        /// </summary>
        private string cachedText;

        public string Name
        {
            set
            {
                name = value;

                cachedText = null;
            }
        }

        public tlpyzl Value
        {
            get { return this.value; }
            set
            {
                this.value = value;

                cachedText = null;
            }
        }

        /// <summary>
        /// Tests the input for null text and then for empty text, then splits it at the first
        /// occurrence of the separator. Each failing check throws an exception instead of returning
        /// null.
        /// </summary>
        public static Property Parse(string text)
        {
            if ((text == null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu(@"", 60375), tlqbmv.cxgscu(857)));
            }

            if ((text.Length == 0 ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
            {
                throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu(@"", 62372), tlqbmv.cxgscu(858)));
            }

            Property property = new Property();

            int separatorIndex = text.IndexOf((char)tlqbmv.cxgscu(74));

            // Input without the separator throws ArgumentException rather than producing a
            // property with no name.
            if (separatorIndex == -1)
            {
                throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu(@"", 62973), tlqbmv.cxgscu(845)));
            }

            // Only the name is trimmed of surrounding whitespace; the value text goes to
            // tlpyzl.xmwmhf untrimmed.
            property.Name = text.Substring(tlqbmv.cxgscu(1), separatorIndex).Trim();

            property.Value = tlpyzl.xmwmhf(text.Substring(separatorIndex + tlqbmv.cxgscu(0)));

            return property;
        }

        internal Property()
        {
        }
    }
}
