/*
 * Holds a bpetxq amount and passes it to wanmqp on a non-null bpetgl target; a plain double given
 * to the constructor is first wrapped by constructing a bpetxq from it.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetiw : bpetpr, bpetkt
    {
        private bpetxq amount;
        public bpetiw(double value)
        {
            ujecuf = new bpetxq(value);
        }
        public bpetiw(bpetxq value)
        {
            ujecuf = value;
        }
        public bpetxq ujecuf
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
                target.wanmqp(ujecuf);
            }
        }
    }
}
