/*
 * Builds fourteen values, each from a bpeuss.vskuhw and bpeusp.vskuhm pair passed to
 * bpespg.pyapmn, then combines them through cchxlb and records the result in ypgsom under one more
 * such key.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpescc : bpesca
    {

        #region Constructors

        /// <summary>
        /// Passes the report straight to the bpesca base; this class keeps no state of its own.
        /// </summary>
        public bpescc(bpeseh report) : base(report) { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Each call repeats every lookup and writes the entry again, with nothing cached between
        /// calls.
        /// </summary>
        public override void wmjulc()
        {
            var item1 = bpespg.pyapmn(bpeuss.vskuhw("", 58417), bpeusp.vskuhm(565));
            var item2 = bpespg.pyapmn(bpeuss.vskuhw("", 61472), bpeusp.vskuhm(566));
            var item3 = bpespg.pyapmn(bpeuss.vskuhw("", 62611), bpeusp.vskuhm(567));
            var item4 = bpespg.pyapmn(bpeuss.vskuhw("", 63715), bpeusp.vskuhm(568));
            var item5 = bpespg.pyapmn(bpeuss.vskuhw("", 61021), bpeusp.vskuhm(569));
            var item6 = bpespg.pyapmn(bpeuss.vskuhw("", 62042), bpeusp.vskuhm(430));
            var item7 = bpespg.pyapmn(bpeuss.vskuhw("", 62218), bpeusp.vskuhm(570));
            var item8 = bpespg.pyapmn(bpeuss.vskuhw("", 61259), bpeusp.vskuhm(571));
            var item9 = bpespg.pyapmn(bpeuss.vskuhw("", 61432), bpeusp.vskuhm(572));
            var item10 = bpespg.pyapmn(bpeuss.vskuhw("", 61946), bpeusp.vskuhm(258));
            var item11 = bpespg.pyapmn(bpeuss.vskuhw("", 60444), bpeusp.vskuhm(573));
            var item12 = bpespg.pyapmn(bpeuss.vskuhw("", 60938), bpeusp.vskuhm(574));
            var item13 = bpespg.pyapmn(bpeuss.vskuhw("", 58757), bpeusp.vskuhm(575));
            var item14 = bpespg.pyapmn(bpeuss.vskuhw("", 62938), bpeusp.vskuhm(576));
            // The array keeps the order item1 through item14, which is the order cchxlb receives.
            var items = new[] { item1, item2, item3, item4, item5, item6, item7, item8, item9, item10, item11, item12, item13, item14 };
            // The entry key and cchxlb's second argument come from the same pyapmn pattern as the
            // items.
            ypgsom.ftkvuy(bpespg.pyapmn(bpeuss.vskuhw("", 60635), bpeusp.vskuhm(577)), cchxlb(items, bpespg.pyapmn(bpeuss.vskuhw("", 59254), bpeusp.vskuhm(578))));
        }
        #endregion Methods
    }
}
