/*
 * Holds a bpetpl of bytes and passes it to wanmqr on a non-null bpetgl target when applied through
 * bpetkt.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetiy : bpetpr, bpetkt
    {
        private bpetpl<byte> histogramData;
        public bpetiy(bpetpl<byte> histograms)
        {
            // Runs bpetnu.rkrqxt on the argument, with its parameter name, before storing it; the
            // jjoqvi setter has no such call.
            bpetnu.rkrqxt("histograms", histograms);
            jjoqvi = histograms;
        }
        public bpetpl<byte> jjoqvi
        {
            get
            {
                return histogramData;
            }
            set
            {
                histogramData = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmqr(jjoqvi);
            }
        }
    }
}
