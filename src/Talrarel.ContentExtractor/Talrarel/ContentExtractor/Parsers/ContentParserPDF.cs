/*
 * Extracts PDF text with Aspose.Pdf one page at a time. Each page's text is yielded as a separate
 * item, so FromStream puts a line break after every page.
 */
using System.Collections.Generic;
using System.IO;

using Aspose.Pdf;
using Aspose.Pdf.Text;

using Talrarel.ContentExtractor.Properties;

namespace Talrarel.ContentExtractor.Parsers
{
    internal class ContentParserPDF : IContentParser
    {
        /// <summary>
        /// Because this is a static constructor, the license is loaded only once per process,
        /// before the first parser is created, unlike the other Aspose parsers.
        /// </summary>
        static ContentParserPDF()
        {
            using(MemoryStream ms = new MemoryStream(Resources.Aspose_Total_Product_Family))
            {
                License license = new License();
                license.SetLicense(ms);
            }
        }        

        public IEnumerable<string> Extract(Stream inputStream)
        {
            using (Document pdfDocument = new Document(inputStream))
            {
                foreach (Aspose.Pdf.Page page in pdfDocument.Pages)
                {
                    // A fresh absorber is used for each page, so every yielded string holds only
                    // that page's text.
                    TextAbsorber absorber = new TextAbsorber();
                    page.Accept(absorber);

                    yield return absorber.Text;
                }
            }
        }
    }
}
