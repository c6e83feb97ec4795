using System.Collections.Generic;
using System.IO;

using Aspose.Slides;

using Talrarel.ContentExtractor.Properties;

using NLog;

namespace Talrarel.ContentExtractor.Parsers
{
    internal class ContentParserPresentation : IContentParser
    {
        /// <summary>
        /// Held in a field, so one instance must not run two extractions at the same time.
        /// </summary>
        private MemoryStream? _ms;

        private static NLog.Logger? _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Applies the license on every construction, before any Presentation is loaded.
        /// </summary>
        public ContentParserPresentation()
        {
            using (MemoryStream ms = new MemoryStream(Resources.Aspose_Total_Product_Family))
            {
                License license = new License();
                license.SetLicense(ms);
            }
        }

        /// <summary>
        /// Buffers the whole input in memory, so the stream must report its Length.
        /// </summary>
        public IEnumerable<string> Extract(Stream inputStream)
        {
            byte[] ba = new byte[inputStream.Length];
            inputStream.Read(ba, 0, ba.Length);
            // NOTE: According to the Aspose.Total/3.20 - Aspose.Slides_version23.11_for_.NET/BadFileDataException.cs that's provided with this project 
            //       there's a few file types that are not supported by Aspose.Slide....:
            //
            //          // Does not support:
            //          // 1. Password protected files in MS PPT 95/97/2000 (encrypted by password 'VelvetSweatshop').
            //          // 2. Encrypted file in Encrypted.pptx format.
            //
            using (_ms = new MemoryStream(ba))
            {
                _logger?.Trace(_ms.Position.ToString());
                _logger?.Trace(_ms.Length.ToString());
                using (Presentation pres = new Presentation(_ms))
                {                    
                    // Rewinds after the load above so the text extractor reads from the first
                    // byte.
                    _ms.Position = 0;
                    IPresentationText presText = new PresentationFactory().GetPresentationText(_ms, TextExtractionArrangingMode.Unarranged);
                    // Yields four strings per slide, in a fixed order: slide, layout, master, then
                    // notes. For example, 3 slides give 12 lines.
                    foreach (ISlideText slideText in presText.SlidesText)
                    {
                        yield return slideText.Text;
                        yield return slideText.LayoutText;
                        yield return slideText.MasterText;
                        yield return slideText.NotesText;
                    }
                }
            }
        }
    }
}
