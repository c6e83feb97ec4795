/*
 * Named integer constants for mode codes 0 to 15, plus -1 for no code, with no state or methods.
 */
namespace IronOcr.Extensions
{
    internal sealed class ModeCodes
    {
        public const int CodeEight = 8;
        public const int CodeSeven = 7;
        public const int CodeFour = 4;
        public const int CodeNine = 9;
        public const int CodeSix = 6;
        public const int CodeFive = 5;
        public const int CodeTwelve = 12;
        public const int CodeFourteen = 14;
        public const int CodeEleven = 11;
        public const int CodeTen = 10;
        public const int CodeZero = 0;
        public const int CodeOne = 1;
        public const int CodeTwo = 2;
        public const int CodeThree = 3;
        public const int CodeFifteen = 15;
        public const int CodeThirteen = 13;
        /// <summary>
        /// Shares the value 15 with CodeFifteen, so equality tests cannot tell them apart.
        /// </summary>
        public const int CodeFifteenAlternate = 15;
        /// <summary>
        /// Lies outside 0 to 15, so it matches no other code here.
        /// </summary>
        public const int CodeNone = -1;
    }
}
