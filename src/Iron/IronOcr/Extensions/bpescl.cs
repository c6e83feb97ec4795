/*
 * Builds a report about one exception: a header of fixed fields, followed by one entry that holds
 * context, system information, the exception itself and environment data. wphnbv fills details
 * step by step and wraps it in a bpesef entry. It may then transform that entry's value with a
 * bpesda obtained from the protector, and finally replaces details with the header report. gugxqx
 * renders details to text lazily and caches it, and wphnbv clears that cache.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class bpescl : bpescz
    {
        private bpescp settings = default(bpescp);
        private bpesdc protector = default(bpesdc);
        private Exception exception = default(Exception);
        private bpeseh details = default(bpeseh);
        private string cachedText = default(string);
        public Exception gqbgno => this.exception;

        public override string gugxqx
        {
            get
            {
                // The text is built on first read and reused until wphnbv clears it.
                if (this.cachedText == null)
                {
                    this.cachedText = details.ToString();
                }
                return this.cachedText;
            }
        }

        /// <summary>
        /// Before wphnbv finishes, this is the body that the Add methods write into. Afterwards it
        /// is the header report, which contains that body as a single entry.
        /// </summary>
        internal bpeseh gqbgnp => this.details;

        public bpescl(Exception exception, bpescp settings)
            : base(bpespg.pyapmn(bpeuss.vskuhw("", 63487), bpeusp.vskuhm(655)))
        {
            // Both arguments are required; a null in either one fails construction with
            // ArgumentNullException.
            if (exception == null) throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57813), bpeusp.vskuhm(656)));
            if (settings == null) throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60562), bpeusp.vskuhm(657)));
            this.exception = exception;
            this.settings = settings;
            // A protector exists only when jplsrr is non-empty, which is the same test
            // CreateHeader records in the header.
            if (!(string.IsNullOrEmpty(settings.jplsrr)))
            {
                this.protector = new bpesde(settings.jplsrr);
            }
        }

        public override void wphnbv()
        {
            this.details = new bpeseh();
            this.details.ksnryg = this.settings.jplsrt;
            // Each Add method writes through gqbgnp, so they must all run before the swap at the
            // end replaces details with the header report.
            bpeseh report = this.CreateHeader();
            this.AddContext();
            this.AddSystemInfo();
            this.AddException();
            this.cachedText = null;
            this.AddEnvironment();
            bpesef entry = new bpesef(bpespg.pyapmn(bpeuss.vskuhw("", 60581), bpeusp.vskuhm(659)), this.details);
            if (this.protector != null)
            {
                // If lmjxkh returns null, the entry is added untransformed and ksnryg keeps the
                // value taken from settings.
                bpesda transform = this.protector.lmjxkh();
                if (transform != null)
                {
                    this.details.ksnryg = bpeusp.vskuhm(2) != 0;
                    // The entry value is turned into a string first, so the transformed string
                    // replaces the structured details.
                    entry.fyxmks = transform.dqtfwt(entry.fyxmks.ToString());
                }
            }

            report.Add(entry);
            this.details = report;
        }

        private bpeseh CreateHeader()
        {
            bpeseh header = new bpeseh { ksnryg = this.settings.jplsrt };
            header.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61494), bpeusp.vskuhm(661)), bpespg.pyapmn(bpeuss.vskuhw("", 59523), bpeusp.vskuhm(570)));
            header.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 62440), bpeusp.vskuhm(662)), bpescz.dbmnkz);
            string timeKey = bpespg.pyapmn(bpeuss.vskuhw("", 58840), bpeusp.vskuhm(653));
            DateTime? timestamp = this.bonyla;
            // Uses bonyla when it has a value, otherwise the current UTC time.
            header.ftkvuz(timeKey, timestamp.HasValue ? timestamp.GetValueOrDefault() : DateTime.UtcNow);
            header.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 58819), bpeusp.vskuhm(663)), !string.IsNullOrEmpty(this.settings.jplsrr));
            return header;
        }

        private void AddContext()
        {
            // Every Add method swallows all exceptions, so a failing section is simply missing
            // while the others are still written.
            try
            {
                gqbgnp.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61592), bpeusp.vskuhm(664)), bonyky);
            }
            catch
            {
            }
        }

        private void AddException()
        {
            Exception error = this.gqbgno;
            if (error == null)
            {
                return;
            }

            try
            {
                bpeseh exceptionDetails = bpesem.vcgfnd(error, bpeusp.vskuhm(0) != 0, bpeusp.vskuhm(0) != 0);
                gqbgnp.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 63024), bpeusp.vskuhm(665)), exceptionDetails);
            }
            catch
            {
            }
        }

        private void AddSystemInfo()
        {
            try
            {
                // When jplsrp is null, bpesck.wmjulc returns at once and no system section is
                // added.
                new bpesck(this.gqbgnp, this.settings.jplsrp).wmjulc();
            }
            catch
            {
            }
        }

        private void AddEnvironment()
        {
            try
            {
                new bpescd(gqbgnp, this.settings.jplsro).wmjulc();
            }
            catch
            {
            }
        }
    }
}
