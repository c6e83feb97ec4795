/*
 * Runs OCR on an image stream with IronOcr and yields all the recognised text as one string. The
 * license key is set globally, and a new Tesseract engine is created for each parser instance.
 */
using System.Collections.Generic;
using System.IO;

using IronOcr;

namespace Talrarel.ContentExtractor.Parsers
{
    internal class ContentParserImage : IContentParser
    {
        private readonly IronTesseract _ocr;

        public ContentParserImage()
        {
            IronOcr.Installation.LicenseKey = "IRONOCR-LICENSE-KEY-PLACEHOLDER";

            _ocr = new IronOcr.IronTesseract();
        }

        public IEnumerable<string> Extract(Stream inputStream)
        {
            using OcrInput Input = new OcrInput(inputStream);
            yield return _ocr.Read(Input).Text;
        }
    }
}
