/*
 * Holds one number and passes it to wanmqx on a non-null bpetgl target when applied through
 * bpetkt.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetjd : bpetpr, bpetkt
    {
        private double amount;
        public bpetjd(double value)
        {
            gaywgn = value;
        }
        public double gaywgn
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmqx(gaywgn);
            }
        }
    }
}
