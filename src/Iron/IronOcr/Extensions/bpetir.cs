/*
 * Wraps one string and passes it to wanmqk on a non-null bpetgl target when applied through
 * bpetkt.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetir : bpetpr, bpetkt
    {
        private string contentText;
        public bpetir(string content)
        {
            // Runs bpetnu.rkrqxw on the argument, with its parameter name, before storing it; the
            // setter has no such call, so later assignments skip it.
            bpetnu.rkrqxw("content", content);
            wfssmh = content;
        }
        public string wfssmh
        {
            get
            {
                return contentText;
            }
            set
            {
                contentText = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmqk(wfssmh);
            }
        }
    }
}
