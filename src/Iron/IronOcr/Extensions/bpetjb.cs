/*
 * Holds one bpetqo value and passes it to wanmqu on a non-null bpetgl target. The wanmql wrapper
 * takes the same type but makes a different call.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetjb : bpetpr, bpetkt
    {
        private bpetqo item;
        public bpetjb(bpetqo initialItem)
        {
            uovkax = initialItem;
        }
        public bpetqo uovkax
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
                target.wanmqu(uovkax);
            }
        }
    }
}
