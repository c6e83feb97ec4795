/*
 * Implements one interface callback that calls wanmrd on the given element, skipping null.
 */
namespace IronOcr.Extensions
{
    internal sealed class HmidLayout : bpetpv, bpetkt
    {
        public HmidLayout()
        {
        }

        void bpetkt.ywoepl(bpetgl element)
        {
            // A null element is ignored rather than throwing.
            if (element != null)
            {
                element.wanmrd();
            }
        }

    }
}
