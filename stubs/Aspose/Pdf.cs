// Stands in for Aspose.Pdf (a paid library no registry here serves): the members that
// ContentParserPDF calls, reading the PDF with PdfPig. No licence is shipped, so SetLicense refuses.
using System;
using System.Collections.Generic;
using System.IO;

using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Aspose.Pdf
{
    public class License
    {
        /// <summary>
        /// Refuses every stream: no licence is shipped with this stand-in and none is made.
        /// </summary>
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("Aspose.Pdf: the stream holds no valid licence.");
        }
    }

    public class Document : IDisposable
    {
        private readonly UglyToad.PdfPig.PdfDocument _pdf;

        public Document(Stream stream)
        {
            _pdf = UglyToad.PdfPig.PdfDocument.Open(stream);
        }

        public IEnumerable<Page> Pages
        {
            get
            {
                foreach (UglyToad.PdfPig.Content.Page page in _pdf.GetPages())
                {
                    yield return new Page(page);
                }
            }
        }

        public void Dispose()
        {
            _pdf.Dispose();
        }
    }

    public class Page
    {
        private readonly UglyToad.PdfPig.Content.Page _page;

        internal Page(UglyToad.PdfPig.Content.Page page)
        {
            _page = page;
        }

        public void Accept(Text.TextAbsorber absorber)
        {
            absorber.Text = ContentOrderTextExtractor.GetText(_page);
        }
    }
}

namespace Aspose.Pdf.Text
{
    public class TextAbsorber
    {
        public string Text { get; internal set; } = string.Empty;
    }
}
