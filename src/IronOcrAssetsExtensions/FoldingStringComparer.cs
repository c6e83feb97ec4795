/*
 * Compares equal-length strings character by character after mapping each character through
 * FoldChar; every result returned comes from tlqbmv.cxgscu values.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class FoldingStringComparer : IEqualityComparer < string >
    {
        public bool Equals(string x, string y)
        {
            // Reading Length throws on a null argument.
            int length1 = x.Length, length2 = y.Length;
            if (length1 != length2) return tlqbmv.cxgscu(1) != 0;
            for (int i = tlqbmv.cxgscu(1); i < x.Length; i += tlqbmv.cxgscu(0))
            {
                int char1 = FoldChar(x[i]);
                int char2 = FoldChar(y[i]);
                if (char1 != char2)
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
            }

            return tlqbmv.cxgscu(0) != 0;
        }

        /// <summary>
        /// Lowers values in the range bounded by tlqbmv.cxgscu(202) and tlqbmv.cxgscu(1123) by
        /// tlqbmv.cxgscu(56); other values pass through unchanged.
        /// </summary>
        private static int FoldChar(int value)
        {
            if (value < tlqbmv.cxgscu(202))
            {
                return value;
            }
            if (value <= tlqbmv.cxgscu(1123))
            {
                return value - tlqbmv.cxgscu(56);
            }
            return value;
        }
    }
}
