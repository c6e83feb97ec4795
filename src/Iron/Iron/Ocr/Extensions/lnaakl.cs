/*
 * Exposes one PDF client, created on the first read of oamxce using the OCR installation path and
 * whether lnabdo.iciglu(1) is nonzero.
 */
using System;
using EvtaLiaware.Pdfium;
using IronOcr.Deployment;

namespace Iron.Ocr.Extensions
{
    internal class lnaakl : PdfClient<PdfiumDeployment>
    {
        public static lnaakl oamxce => cclakg?.Value;
        private static lnaakl iqrpjc(string namusw) => new lnaakl(namusw);
        private lnaakl(string namusw) : base(lnabdo.iciglu(1) != 0, namusw) { }

         /// <summary>
         /// Lazy&lt;T&gt; defaults to thread-safe execution and publication, so concurrent first
         /// reads still construct only one instance.
         /// </summary>
         private static readonly Lazy<lnaakl> cclakg = new Lazy<lnaakl>(() => iqrpjc(IronOcr.Installation.InstallationPath));
     }
}
