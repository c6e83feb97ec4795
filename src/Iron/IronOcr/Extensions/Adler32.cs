/*
 * Computes the Adler-32 checksum incrementally: Update folds more bytes into a previous checksum
 * (1 to start), so data can be checksummed across several calls.
 */
namespace IronOcr.Extensions
{
    internal sealed class Adler32
    {
        const int Modulus = 65521;
        /// <summary>
        /// Bytes summed between modulo reductions; 5552 is the standard Adler-32 bound that keeps
        /// the sums within 32 bits.
        /// </summary>
        const int MaxBlock = 5552;

        internal long Update(long adler, byte[] buffer, int offset, int count)
        {
            if (buffer == null) {
                return 1;
            }
            // E.g. adler 1 plus byte 0x61 gives low 98, high 98, result 0x00620062.
            long low = adler & 0xFFFF;
            long high = adler >> 16 & 0xFFFF;
            while (count > 0) {
                int block = count < MaxBlock ? count : MaxBlock;
                count -= block;
                while (block >= 16) {
                    for (int step = 0; step < 16; step++) {
                        low += buffer[offset++] & 0xFF;
                        high += low;
                    }
                    block -= 16;
                }
                if (block != 0) {
                    do {
                        low += buffer[offset++] & 0xFF;
                        high += low;
                    } while (--block != 0);
                }
                low %= Modulus;
                high %= Modulus;
            }
            return high << 16 | low;
        }

    }
}
