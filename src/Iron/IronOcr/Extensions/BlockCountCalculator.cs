/*
 * Adds one looked-up value to a field of the source and integer-divides the sum by another,
 * returning a count.
 */
#pragma warning disable 1591

namespace IronOcr.Extensions
{
    sealed internal class BlockCountCalculator
    {
        private BlockCountCalculator()
        {
        }

        public static int ComputeBlockCount(bpesgx source)
        {
            return (source.laweld + bpeusp.vskuhm(18)) / bpeusp.vskuhm(17);
        }
    }
}
