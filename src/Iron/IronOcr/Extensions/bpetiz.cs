/*
 * Holds a bpetxp source and, for a non-null target, passes half of its yiaoru() result to wanmqs.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetiz : bpetpr, bpetkt
    {
        private bpetxp source;
        public bpetiz(bpetxp initialSource)
        {
            deqelq = initialSource;
        }
        public bpetxp deqelq
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                // The halving happens when this runs, so yiaoru() is called again on every
                // application. A null source throws here rather than in the constructor.
                target.wanmqs(deqelq.yiaoru() / 2);
            }
        }
    }
}
