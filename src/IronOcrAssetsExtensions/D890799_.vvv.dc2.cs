/*
 * Builds an exception report in two layers. sdyfhd fills a fresh tlpyxr body with a timestamp,
 * with environment data from tlpyvu, with exception details from tlpyxw.ulljnq and with extra data
 * from tlpyvn. It then nests that body as one entry under a header record and makes the header the
 * current report. Each section step catches its own failures, so a section that throws is left out
 * while the rest still run. When settings.kpphpm is non-empty an encoder is created, and its
 * transform, if present, rewrites the body entry's text before nesting.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    
    internal sealed class tlpyvv : tlpywj
    {
        // Fields
        private tlpyvz settings;
        private tlpywm encoder;
        private System.Exception exception;
        /// <summary>
        /// Assigned only by sdyfhd: it holds the body while the sections run and the header once
        /// sdyfhd finishes.
        /// </summary>
        private tlpyxr report;
        /// <summary>
        /// Text cache for vefgiv. Null means the text must be rebuilt from report on the next read.
        /// </summary>
        private string reportText;
        
        // Properties
        public System.Exception SourceException
        {
            get
            {
                return exception;
            }
        }
        public override string vefgiv
        {
            get
            {
                if (reportText == null)
                {
                    // The text is built once per report and reused on later reads until sdyfhd
                    // clears it.
                    reportText = report.ToString();
                }
                return reportText;
            }
        }
        internal tlpyxr Report
        {
            get
            {
                return report;
            }
        }
        
        // Constructors
        public tlpyvv(System.Exception kk, tlpyvz a) : 
                base(tlpziq.toyflg(tlqbmy.cxgscu("Ý½?@", 58521), tlqbmv.cxgscu(626)))
        {
            if (kk == null)
            {
                // Both arguments are required, and null for either throws before any field is set.
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("Ý+=9Ý?", 59051), tlqbmv.cxgscu(627)));
            }
            if (a == null)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("ý+=9", 59892), tlqbmv.cxgscu(628)));
            }
            exception = kk;
            settings = a;
            if (!string.IsNullOrEmpty(a.kpphpm))
            {
                // The encoder exists only for a non-empty kpphpm. Without it sdyfhd nests the body
                // unchanged.
                encoder = new tlpywo(a.kpphpm);
            }
        }
        
        // Methods
        public override void sdyfhd()
        {
            this.report = new tlpyxr();
            report.kystxk = settings.kpphpm;
            // The header is built first, so when eusglm has no value its timestamp is
            // DateTime.UtcNow at this moment, before any section is collected.
            tlpyxr header = this.CreateHeader();
            AddTimestamp();
            // The sections write through Report into the body created above, not into the header.
            this.CollectEnvironment();
            this.AddException();
            // Drops any text cached by an earlier call so that vefgiv renders the report built
            // here.
            this.reportText = null;
            this.CollectExtra();
            tlpyxp entry = new tlpyxp(tlpziq.toyflg(tlqbmy.cxgscu("", 61921), tlqbmv.cxgscu(630)), report);
            if (this.encoder != null)
            {
                tlpywk transform = this.encoder.tpxuax();
                if (transform != null)
                {
                    // With a transform present, the body's kystxk is cleared and the entry's value
                    // is replaced by the transformed string form of its previous value.
                    this.report.kystxk = false;
                    entry.nxipdc = transform.qcxgvt(entry.nxipdc.ToString());
                }
            }
            header.Add(entry);
            // From here on Report and vefgiv expose the header, and the body is reachable only as
            // its entry.
            this.report = header;
        }
        
        private tlpyxr CreateHeader()
        {
            tlpyxr header = new tlpyxr { kystxk = settings.kpphpm };
            header.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("¢»-d", 58417), tlqbmv.cxgscu(632)), tlpziq.toyflg(tlqbmy.cxgscu("¢ +", 58162), tlqbmv.cxgscu(541)));
            header.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("¦»:}", 60035), tlqbmv.cxgscu(633)), tlpywj.bvitqd);
            DateTime? timestamp = eusglm;
            // eusglm takes precedence, and the current UTC time is used only when it has no value.
            header.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("Âµ<;", 61915), tlqbmv.cxgscu(624)), timestamp ?? DateTime.UtcNow);
            header.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("¿»á\f", 60313), tlqbmv.cxgscu(634)), !string.IsNullOrEmpty(settings.kpphpm));
            return header;
        }
        
        private void AddTimestamp()
        {
            try
            {
                // Any failure here is swallowed, leaving the body without this entry.
                this.Report.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("½¼tÐ", 59349), tlqbmv.cxgscu(635)), eusglm);
            }
            catch
            {
            }
        }
        
        private void AddException()
        {
            System.Exception source = SourceException;
            if (source == null)
            {
                return;
            }
            try
            {
                // A failure while converting or adding the details is swallowed, so the body then
                // has no exception entry.
                tlpyxr details = tlpyxw.ulljnq(source, true, true);
                this.Report.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("Ô¼WÉ", 60568), tlqbmv.cxgscu(636)), details);
            }
            catch
            {
            }
        }
        
        private void CollectEnvironment()
        {
            try
            {
                // An exception from the environment collector is swallowed, and the body lacks
                // that section.
                new tlpyvu(Report, settings.kpphpm).ybxhbq();
            }
            catch
            {
            }
        }
        
        private void CollectExtra()
        {
            try
            {
                // Runs after the exception section and after the text cache was cleared, and any
                // failure is swallowed.
                new tlpyvn(Report, settings.kpphpm).ybxhbq();
            }
            catch
            {
            }
        }
    }
}
