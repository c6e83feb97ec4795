/*
 * Holds one bpetqa value and passes it to wanmqm on a non-null bpetgl target when applied through
 * bpetkt; the value itself is not checked and may be null.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetit : bpetpr, bpetkt
    {
        private bpetqa item;
        public bpetit(bpetqa initialItem)
        {
            vfeorx = initialItem;
        }
        public bpetqa vfeorx
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmqm(vfeorx);
            }
        }
    }
}
