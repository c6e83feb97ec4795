using IronOcr;
using IronOcr.Deployment;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A singleton class for the PdfiumDeployment, the Lazy instantiation prevents a race condition 
    /// </summary>
    internal class tetisv : PdfClient<PdfiumDeployment>
    {
        /// <summary>
        /// Lazy&lt;T&gt; builds the instance once, even under concurrent first access.
        /// Installation.InstallationPath is read at that moment, not at type load.
        /// </summary>
        private static readonly System.Lazy<tetisv> wdplsc = 
            new System.Lazy<tetisv>(() => lverfl(Installation.InstallationPath));

        public static tetisv mjjret
        {
            get
            {
            return wdplsc?.Value;
            }
        }

        private static tetisv lverfl(string qkqwjw)
        {
            return new tetisv(qkqwjw);
        }

        private tetisv(string qkqwjw) : base(true, qkqwjw)
        {
        }
    }
}
