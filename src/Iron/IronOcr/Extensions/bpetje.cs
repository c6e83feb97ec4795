/*
 * Holds one bpetqu setting and passes it to wanmqz on a non-null bpetgl target when applied
 * through bpetkt.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetje : bpetpr, bpetkt
    {
        private bpetqu setting;
        public bpetje(bpetqu initialSetting)
        {
            oywohj = initialSetting;
        }
        public bpetqu oywohj
        {
            get
            {
                return setting;
            }
            set
            {
                setting = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmqz(oywohj);
            }
        }
    }
}
