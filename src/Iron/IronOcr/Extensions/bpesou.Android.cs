/*
 * Creates four shared read-only bpesmt values from strings built by bpespg.pyapmn, each standing
 * alone with no shared prefix, so their order does not matter.
 */
using IronOcr.Extensions;


namespace IronOcr.Extensions
{
    internal abstract class bpesou
    {
        public static readonly bpesmt slcgif = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 62277), bpeusp.vskuhm(2095)));
        public static readonly bpesmt slcgig = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 62773), bpeusp.vskuhm(2135)));
        public static readonly bpesmt slcgih = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 61433), bpeusp.vskuhm(2136)));
        public static readonly bpesmt slcgii = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 57598), bpeusp.vskuhm(720)));

        /// <summary>
        /// Abstract with a protected constructor, so it is only ever used through its static
        /// fields.
        /// </summary>
        protected bpesou()
        {
        }
    }
}
