/*
 * Named integer kind codes from zero to three, declared out of numeric order.
 */
namespace IronOcr.Extensions {
    internal sealed class KindCodes {
        public const int KindOne = 1;


        public const int KindThree = 3;


        public const int KindZero = 0;


        public const int KindTwo = 2;


        /// <summary>
        /// Minus one lies outside the zero-to-three range.
        /// </summary>
        public const int KindUnset = -1;
    }
}
