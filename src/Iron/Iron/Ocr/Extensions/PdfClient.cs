/*
 * Provides one lazily created, process-wide pdfium client, reached through Instance by the PDF
 * helpers.
 */
using IronOcr.Deployment;
using EvtaLiaware.Pdfium;

using SixLabors.ImageSharp;

using System;

namespace Iron.Ocr.Extensions
{
  internal class PdfClient : PdfClient<PdfiumDeployment>
  {
    /// <summary>
    /// Lazy's default thread-safe mode creates the client once even under concurrent first access.
    /// </summary>
    private static readonly Lazy<PdfClient> LazyInstance = new Lazy<PdfClient>(Create);

    public static PdfClient Instance => LazyInstance?.Value;

    private static PdfClient Create()
    {
      return new PdfClient();
    }

    public PdfClient() : base(true)
    {
    }
  }

}
