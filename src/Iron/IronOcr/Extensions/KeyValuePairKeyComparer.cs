/*
 * Compares two strings for equality by length and then position by position after passing each
 * character through ToUpper, so strings match only when every mapped pair agrees.
 */
namespace IronOcr.Extensions
{
    internal sealed partial class KeyValuePairKeyComparer : global::System.Collections.Generic.IEqualityComparer<string>
    {
        public KeyValuePairKeyComparer()
        {
        }

        public bool Equals(string x, string y)
        {
            int xlen = x.Length, ylen = y.Length;
            // Unequal lengths cannot match, and the check lets the loop index y within x's bounds.
            if (xlen != ylen)
                return false;
            for (int idx = 0; idx < x.Length; idx++)
            {
                int xu = ToUpper(x[idx]);
                int yu = ToUpper(y[idx]);
                if (xu != yu)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns characters outside the two bounds from ugszaq.ydkbom unchanged and shifts those
        /// inside down by a fixed offset.
        /// </summary>
        private static int ToUpper(int character)
        {
            int value = character;
            int lowerBound = ugszaq.ydkbom(232);
            if (value < lowerBound)
                return character;
            if (character <= ugszaq.ydkbom(1151))
                return character - ugszaq.ydkbom(46);
            return character;
        }
    }
}
