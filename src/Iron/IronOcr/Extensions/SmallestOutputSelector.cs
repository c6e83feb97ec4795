/*
 * Encodes the same input once for each level yielded by irjlcs and keeps only the smallest
 * resulting stream. PrepareEncoder runs first; then each level is assigned to the encoder before
 * it writes a new stream. The winning stream is returned to the caller, who owns it, and its level
 * is reported through bestLevel.
 */
using System.IO;
namespace IronOcr.Extensions
{
    internal sealed partial class SmallestOutputSelector
    {
        private readonly bool optionFlag;

        public SmallestOutputSelector(iodhda options)
        {
            optionFlag = options.saasvj;
        }

        public MemoryStream EncodeSmallest(iodhjo<byte> encoder, out int bestLevel)
        {
            MemoryStream best = null;
            // If irjlcs yields no levels, this value stays in bestLevel and the method returns
            // null.
            bestLevel = iodiil.agynah(1);
            PrepareEncoder(encoder);
            System.Collections.Generic.IEnumerator<int> levels = irjlcs().GetEnumerator();
            try
            {
                while (levels.MoveNext())
                {
                    var level = levels.Current;
                    var candidate = new MemoryStream();
                    try
                    {
                        encoder.lcaehe = level;
                        encoder.xyrgbq(candidate);
                        // Strict less-than keeps the earlier level on ties; for example, sizes
                        // 120, 90, 90 select the second level.
                        if (best == null || candidate.Length < best.Length)
                        {
                            if (best != null)
                            {
                                best.Dispose();
                            }
                            best = candidate;
                            bestLevel = level;
                            // Clearing candidate hands ownership to best, so the finally block
                            // doesn't dispose the winning stream.
                            candidate = null;
                        }
                    }
                    finally
                    {
                        if (candidate != null)
                        {
                            candidate.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (levels != null)
                {
                    levels.Dispose();
                }
            }
            return best;
        }

        private static void PrepareEncoder(iodhjo<byte> encoder)
        {
            // lcaegu is overwritten only when both flags are set.
            if (encoder.lcaegu && encoder.lcaegz)
            {
                encoder.lcaegu = iodiil.agynah(1) != 0;
            }
        }
    }
}
