/*
 * Holds one bpetqo value and passes it to wanmql on a non-null bpetgl target when applied through
 * bpetkt; the value itself is not checked and may be null.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetis : bpetpr, bpetkt
    {
        private bpetqo item;
        public bpetis(bpetqo initialItem)
        {
            fnabgl = initialItem;
        }
        public bpetqo fnabgl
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
                target.wanmql(fnabgl);
            }
        }
    }
}
