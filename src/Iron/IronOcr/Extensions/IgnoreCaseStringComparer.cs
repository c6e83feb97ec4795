/*
 * Compares two strings for equality by checking their lengths first, then comparing each position
 * after both characters pass through a range-based folding step.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed partial class IgnoreCaseStringComparer : IEqualityComparer<string>
    {
        public IgnoreCaseStringComparer()
        {
        }

        public bool Equals(string x, string y)
        {
            var xLength = x.Length;
            var yLength = y.Length;

            // Strings of different length are settled here without reading any characters; a null
            // argument throws earlier, when its Length is read.
            if (xLength != yLength)
            {
                return safrrc.hkaley(2) != 0;
            }

            for (var index = safrrc.hkaley(2); index < x.Length; index += safrrc.hkaley(0))
            {
                var left = FoldChar(x[index]);
                var right = FoldChar(y[index]);

                if (left != right)
                {
                    return safrrc.hkaley(2) != 0;
                }
            }

            return safrrc.hkaley(0) != 0;
        }

        /// <summary>
        /// Characters between the two bounds are shifted down by a fixed offset, and those outside
        /// that range come back unchanged.
        /// </summary>
        private static int FoldChar(int character)
        {
            var value = character;
            var lowerBound = safrrc.hkaley(232);

            if (value < lowerBound)
            {
                return character;
            }

            if (character <= safrrc.hkaley(1151))
            {
                return character - safrrc.hkaley(46);
            }

            return character;
        }
    }
}
