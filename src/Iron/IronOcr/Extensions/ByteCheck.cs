/*
 * Maps a byte to a boolean through comparisons against iodiil.agynah results.
 */
namespace IronOcr.Extensions
{
    internal abstract class ByteCheck
    {
        public const byte Zero = 0;
        public const byte One = 1;

        public static bool Evaluate(byte value)
        {
            // Below agynah(1), only whether agynah(1) is nonzero decides the result.
            return value >= iodiil.agynah(1) ? (value > iodiil.agynah(0) ? 1 : 0) == iodiil.agynah(1) : iodiil.agynah(1) != 0;
        }
    }
}
