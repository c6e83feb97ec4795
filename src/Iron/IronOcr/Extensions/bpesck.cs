/*
 * Gathers optional system sections into a fresh sub-report and attaches it to ypgsom. The bpescn
 * options decide which collectors run: each enabled flag adds one bpesca collector, and all of
 * them share the same local report. tveaoc also writes hardware values taken from a bpesbe that is
 * looked up through bpesbi.qvmgdr. Collectors run in list order, and a failure in one is passed to
 * cchxkz so the rest still run.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;

    internal sealed class bpesck : bpesca
    {
        private bpescn options = default(bpescn);
        private bpesbe systemInfo = default(bpesbe);

        public bpesck(bpeseh report, bpescn options)
            : base(report)
        {
            this.options = options;
        }

        public override void wmjulc()
        {
            // A null options object means no section is produced and nothing is added to ypgsom.
            // bpescl relies on this when its settings carry no options.
            if (this.options == null)
            {
                return;
            }

            bpeseh report = new bpeseh();
            List<bpesca> collectors = new List<bpesca>();
            // This must run before AddHardwareDetails, which returns early when systemInfo is
            // null. The as cast also yields null if the lookup returns some other type.
            this.systemInfo = bpesbi.qvmgdr.ykuaed(typeof(bpesbe)) as bpesbe;
            if (this.options.tveaoc)
            {
                this.AddHardwareDetails(report);
                collectors.Add(new bpescg(report));
            }

            if (this.options.tveanz)
            {
                collectors.Add(new bpesci(report));
            }

            if (this.options.tveaoa)
            {
                collectors.Add(new bpescj(report));
            }

            if (this.options.tveaob)
            {
                collectors.Add(new bpescb(report));
            }

            if (this.options.tveaod)
            {
                collectors.Add(new bpescc(report));
            }

            if (this.options.tveaoe)
            {
                collectors.Add(new bpesch(report));
            }

            // Each collector is given the chance to run even when an earlier one throws.
            foreach (bpesca collector in collectors)
            {
                try
                {
                    collector.wmjulc();
                }
                catch (Exception ex)
                {
                    this.cchxkz(ex);
                }
            }

            this.cchxky(report);
            // The report is attached only after every collector has run, so whatever failed
            // collectors wrote before throwing is still included.
            this.ypgsom.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 57620), bpeusp.vskuhm(650)), report);
        }

        private void AddHardwareDetails(bpeseh target)
        {
            // tveany is consulted only here, and this method runs only when tveaoc is set, so
            // tveany has no effect on its own.
            if (!this.options.tveany)
            {
                return;
            }

            if (this.systemInfo == null)
            {
                return;
            }

            // An exception from any of the five writes goes to cchxkz instead of escaping wmjulc
            // and skipping the collectors.
            try
            {
                target.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 61369), bpeusp.vskuhm(651)), this.systemInfo.ntljej);
                target.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 60764), bpeusp.vskuhm(652)), this.systemInfo.ntljel);
                target.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 62924), bpeusp.vskuhm(653)), this.systemInfo.ntljex);
                target.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 62532), bpeusp.vskuhm(654)), this.systemInfo.ntljey);
                target.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 62285), bpeusp.vskuhm(449)), this.systemInfo.ntljek);
            }
            catch (Exception ex)
            {
                this.cchxkz(ex);
            }
        }
    }
}
