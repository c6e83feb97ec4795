// Stands in for Aspose.Words (a paid library no registry here serves): the members that
// ContentParserDocument calls, reading the .docx with DocumentFormat.OpenXml. No licence is
// shipped, so SetLicense refuses.
using System;
using System.IO;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;

namespace Aspose.Words
{
    public class License
    {
        /// <summary>
        /// Refuses every stream: no licence is shipped with this stand-in and none is made.
        /// </summary>
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("Aspose.Words: the stream holds no valid licence.");
        }
    }

    public class Document
    {
        private readonly string _text;

        /// <summary>
        /// Reads the text at once, one paragraph a line, as callers never dispose a Document.
        /// </summary>
        public Document(Stream stream)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(stream, false))
            {
                _text = string.Join(Environment.NewLine, doc.MainDocumentPart.Document.Body
                    .Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
            }
        }

        public string GetText()
        {
            return _text;
        }
    }
}
