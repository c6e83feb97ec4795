/*
 * Holds single-bit integer masks for combining and testing flags; each value equals two raised to
 * its bit index.
 */
namespace IronOcr.Extensions
{
    abstract class FlagValues
    {
        public const int Bit0 = 1;
        public const int Bit1 = 2;
        public const int Bit2 = 4;
        public const int Bit3 = 8;
        public const int Bit4 = 16;
        public const int Bit7 = 128;
    }
}
