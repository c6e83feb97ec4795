/*
 * Wraps one string and passes it to wanmqt on a non-null bpetgl target. Unlike the wanmqk wrapper,
 * it runs no check on the string.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetja : bpetpr, bpetkt
    {
        private string text;
        public bpetja(string initialText)
        {
            wtwwhs = initialText;
        }
        public string wtwwhs
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmqt(wtwwhs);
            }
        }
    }
}
