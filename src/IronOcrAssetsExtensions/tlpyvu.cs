/*
 * Gathers a nested sub-report for a parent record and adds it to ymmhcu. The sub-report holds
 * optional detail fields from a tlpyuo lookup, then the output of each collector enabled in the
 * tlpyvx options. A collector that throws does not stop the others, because its exception is
 * handed to the base ybxhbq overload. When options is null, nothing is added at all.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.Collections.Generic;
    
    internal sealed class tlpyvu : tlpyvk
    {
        // Fields
        private tlpyvx options;
        private tlpyuo details;
        
        // Constructors
        public tlpyvu(tlpyxr ki, tlpyvx a) : 
                base(ki)
        {
            options = a;
        }
        
        // Methods
        public override void ybxhbq()
        {
            if (options == null)
            {
                // Null options produce no sub-report at all, rather than an empty one.
                return;
            }
            tlpyxr report = new tlpyxr();
            List<tlpyvk> collectors = new List<tlpyvk>();
            // The as cast yields null when the lookup returns something other than a tlpyuo, and
            // AddDetails then skips the detail fields.
            details = tlpyus.rgywif.vgnsyo(typeof(tlpyuo)) as tlpyuo;
            AddDetails(report);
            // Collectors run in list order. The tlpyvq collector enabled by CollectorFour runs
            // first, followed by those for CollectorOne, CollectorTwo, CollectorThree,
            // CollectorFive and CollectorSix.
            if (options.CollectorFour)
            {
                collectors.Add(new tlpyvq(report));
            }
            if (options.CollectorOne)
            {
                collectors.Add(new tlpyvs(report));
            }
            if (options.CollectorTwo)
            {
                collectors.Add(new tlpyvt(report));
            }
            if (options.CollectorThree)
            {
                collectors.Add(new tlpyvl(report));
            }
            if (options.CollectorFive)
            {
                collectors.Add(new tlpyvm(report));
            }
            if (options.CollectorSix)
            {
                collectors.Add(new tlpyvr(report));
            }
            foreach (tlpyvk collector in collectors)
            {
                try
                {
                    collector.ybxhbq();
                }
                catch (System.Exception e)
                {
                    // The exception goes to the base overload and the loop continues with the next
                    // collector.
                    this.ybxhbq(e);
                }
            }
            // The finished sub-report goes to the base overload before it is stored under its key
            // in ymmhcu.
            this.ybxhbq(report);
            ymmhcu.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("", 61717), tlqbmv.cxgscu(621)), report);
        }
        
        private void AddDetails(tlpyxr report)
        {
            // Detail fields need both the IncludeDetails flag and a successful lookup.
            if (!options.IncludeDetails)
            {
                return;
            }
            if (details == null)
            {
                return;
            }
            try
            {
                report.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("\0t­9Ðg?d!w,┤\fFO\0\0", 61194), tlqbmv.cxgscu(622)), details.ualgdz);
                report.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ô£;r", 63219), tlqbmv.cxgscu(623)), details.ualgeb);
                report.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ù¾1}I\n$G╚ŖŒ", 59076), tlqbmv.cxgscu(624)), details.ualgen);
                report.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("ÿ¼umI\n$xÍk`0", 62752), tlqbmv.cxgscu(625)), details.ualgeo);
                report.pfpqth(tlpziq.toyflg(tlqbmy.cxgscu("÷ Ím@", 59064), tlqbmv.cxgscu(420)), details.ualgea);
            }
            catch (System.Exception exception)
            {
                // A failure partway through keeps the fields already added and reports the
                // exception through the base overload.
                this.ybxhbq(exception);
            }
        }
    }
}
