// Stands in for Aspose.Slides (a paid library no registry here serves): the members that
// ContentParserPresentation calls, reading the .pptx with DocumentFormat.OpenXml. No licence is
// shipped, so SetLicense refuses.
using System;
using System.IO;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace Aspose.Slides
{
    public class License
    {
        /// <summary>
        /// Refuses every stream: no licence is shipped with this stand-in and none is made.
        /// </summary>
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("Aspose.Slides: the stream holds no valid licence.");
        }
    }

    /// <summary>
    /// Opens the presentation, so a stream that is not one fails here. The stream is left open.
    /// </summary>
    public class Presentation : IDisposable
    {
        private readonly PresentationDocument _doc;

        public Presentation(Stream stream)
        {
            _doc = PresentationDocument.Open(stream, false);
        }

        public void Dispose()
        {
            _doc.Dispose();
        }
    }

    public enum TextExtractionArrangingMode
    {
        Unarranged
    }

    public interface ISlideText
    {
        string Text { get; }
        string LayoutText { get; }
        string MasterText { get; }
        string NotesText { get; }
    }

    public interface IPresentationText
    {
        ISlideText[] SlidesText { get; }
    }

    public class PresentationFactory
    {
        /// <summary>
        /// Reads the text of every slide, in slide order, with that of its layout, master and notes.
        /// </summary>
        public IPresentationText GetPresentationText(Stream stream, TextExtractionArrangingMode mode)
        {
            using (PresentationDocument doc = PresentationDocument.Open(stream, false))
            {
                PresentationPart part = doc.PresentationPart;
                return new PresentationText(part.Presentation.SlideIdList
                    .Elements<DocumentFormat.OpenXml.Presentation.SlideId>()
                    .Select(id => (SlidePart)part.GetPartById(id.RelationshipId))
                    .Select(slide => (ISlideText)new SlideText(
                        TextOf(slide.Slide),
                        TextOf(slide.SlideLayoutPart?.SlideLayout),
                        TextOf(slide.SlideLayoutPart?.SlideMasterPart?.SlideMaster),
                        TextOf(slide.NotesSlidePart?.NotesSlide)))
                    .ToArray());
            }
        }

        /// <summary>
        /// One line per paragraph of text in the part.
        /// </summary>
        private static string TextOf(OpenXmlElement root)
        {
            if (root is null)
            {
                return string.Empty;
            }
            return string.Join(Environment.NewLine,
                root.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Select(p => p.InnerText));
        }

        private record PresentationText(ISlideText[] SlidesText) : IPresentationText;

        private record SlideText(string Text, string LayoutText, string MasterText, string NotesText) : ISlideText;
    }
}
