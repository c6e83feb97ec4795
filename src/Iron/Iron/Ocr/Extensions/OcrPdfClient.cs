/*
 * Provides one shared Pdfium-backed PDF client, built on the first read of Instance from the
 * installation path and reused after that.
 */
using System;
using IronOcr;
using IronOcr.Deployment;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
	internal class OcrPdfClient : PdfClient<PdfiumDeployment>
	{
        public static OcrPdfClient Instance
        {
            get
            {
                return OcrPdfClient.lazyInstance?.Value;
            }
        }

        private static OcrPdfClient Create(string nativeBinariesPath)
        {
            return new OcrPdfClient(nativeBinariesPath);
        }

        private OcrPdfClient(string nativeBinariesPath) : base(sdruhn.aaxlig(1) != 0, nativeBinariesPath)
        {
        }

        /// <summary>
        /// With its default mode, Lazy runs the factory once even when first reads race, so
        /// Installation.InstallationPath is read at that moment and not when the type loads.
        /// </summary>
        private static readonly Lazy<OcrPdfClient> lazyInstance = new Lazy<OcrPdfClient>(() => OcrPdfClient.Create(Installation.InstallationPath));

    }
}
