/*
 * Four stateless classes each implement bpetkt.ywoepl by calling a different single method on the
 * given bpetgl, and do nothing when it is null.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetjk : bpetpr, bpetkt
    {
        public bpetjk() {
        }
        /// <summary>
        /// The implementation is explicit, so ywoepl can be called only through a bpetkt reference,
        /// not through bpetjk itself.
        /// </summary>
        void bpetkt.ywoepl(bpetgl target) {
            if (target != null) {
                target.wanmrz();
            }
        }
    }

    internal sealed class bpetjl : bpetpr, bpetkt
    {
        public bpetjl() {
        }
        void bpetkt.ywoepl(bpetgl target) {
            if (target != null) {
                target.wanmsa();
            }
        }
    }

    internal sealed class bpetjm : bpetpr, bpetkt
    {
        public bpetjm() {
        }
        void bpetkt.ywoepl(bpetgl target) {
            if (target != null) {
                target.wanmsb();
            }
        }
    }

    internal sealed class bpetjo : bpetpr, bpetkt
    {
        public bpetjo() {
        }
        /// <summary>
        /// Same pattern, here forwarding to wanmsd.
        /// </summary>
        void bpetkt.ywoepl(bpetgl target) {
            if (target != null) {
                target.wanmsd();
            }
        }
    }
}
