/*
 * Wraps the shared PdfEngine instance for the OCR pipeline: opening, serializing and closing
 * documents, extracting text, and turning pages into PixImage objects, either from the engine's
 * page images or by rendering them at a given DPI. No state is kept here, because every method
 * fetches PdfEngine.Instance itself. Ownership differs by call: GetText closes the document it is
 * given, RenderPages renders a private copy and closes only that, and the others leave the
 * caller's document open.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IronOcr.Exceptions;
using EvtaLiaware.Abstractions.Pdf;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Internal helper class for Pdf native methods
    /// </summary>
    static partial class PdfInterop
    {
        internal static byte[] GetBytes(IDocumentId document)
        {
            PdfEngine engine = PdfEngine.Instance;
            return engine.GetBytes(document, false, null, null, null, null);
        }

        internal static IDocumentId OpenDocument(in byte[] data, string password)
        {
            PdfEngine engine = PdfEngine.Instance;
            IDocumentId document = engine.OpenDocument(new ReadOnlySpan<byte>(data), password, password, DocumentOpenMode.Default);
            return document;
        }

        internal static void CloseDocument(IDocumentId document)
        {
            PdfEngine engine = PdfEngine.Instance;
            engine.CloseDocument(document);
        }

        internal static string GetText(IDocumentId document)
        {
            PdfEngine engine = PdfEngine.Instance;
            string text = engine.GetPageText(document, null, true, default(CancellationToken));
            // The document passed in is closed here, so callers must not use or close it again
            // after GetText returns.
            engine.CloseDocument(document);
            return text;
        }

        internal static List<PageImage> GetPageImages(IDocumentId document, List<int> pageIndexes = null)
        {
            PdfEngine engine = PdfEngine.Instance;

            // A null list means every page, so a 3-page document gets [0, 1, 2].
            if (pageIndexes == null)
            {
                int pageCount = engine.GetPageCount(document);
                pageIndexes = new List<int>();
                for (int i = 0; i < pageCount; i++)
                    pageIndexes.Add(i);
            }

            List<Image<Rgba32>> images = engine.GetPageImages(document, pageIndexes, PageImageColorMode.Default, out List<RectangleF> mediaBoxes, out List<int> rotations);

            var pages = new List<PageImage>();
            // The media box and rotation lists are read at the same position i as the images, so
            // the three engine lists are treated as parallel.
            for (int i = 0; i < images.Count; i++)
            {
                var page = new PageImage(PixConverter.FromImage(images[i]), mediaBoxes[i], rotations[i]);
                pages.Add(page);
                images[i].Dispose();
            }
            return pages;
        }

        internal static unsafe List<RenderedPage> RenderPages(IDocumentId document, double dpi, List<int> pageIndexes = null, int? width = null, int? height = null, string password = null)
        {
            PdfEngine engine = PdfEngine.Instance;
            IDocumentId workingDocument = null;
            int pageCount = engine.GetPageCount(document);

            try
            {
                if (pageIndexes == null)
                {
                    pageIndexes = new List<int>();
                    for (int i = 0; i < pageCount; i++)
                        pageIndexes.Add(i);

                    // With no page list the whole document is copied, so the caller's document is
                    // never flattened or rendered in place. A null or empty password becomes an
                    // empty string.
                    workingDocument = engine.CopyPages(document, pageIndexes, false, string.IsNullOrEmpty(password) ? "" : password);
                }
                else
                {
                    // Out-of-range indexes are dropped from the copy, and the list is then
                    // renumbered from 0 because the copy holds only the chosen pages. Asking for
                    // [1, 4, 9] in a 5-page document gives a 2-page copy and indexes [0, 1], so
                    // PageIndex on each result is the position in the copy, not in the original.
                    workingDocument = PdfPageHelper.CopyValidPages(engine, document, pageIndexes, password);
                    pageCount = engine.GetPageCount(workingDocument);
                    pageIndexes = new List<int>();
                    for (int i = 0; i < pageCount; i++)
                        pageIndexes.Add(i);
                }

                // Flatten form fields so that their values are rendered
                var formFields = engine.GetFormFields(workingDocument);
                if (formFields.Count > 0)
                {
                    // The copy is copied again, flattened, serialized and reopened from those
                    // bytes. Each intermediate document is closed as soon as it is replaced, so
                    // the finally block only has to close whatever workingDocument holds at the
                    // end.
                    IDocumentId unflattened = workingDocument;
                    workingDocument = engine.CopyPages(unflattened, pageIndexes, false, "");
                    engine.CloseDocument(unflattened);
                    engine.FlattenPages(workingDocument, pageIndexes, FlattenMode.Default);
                    byte[] flattenedBytes = engine.GetBytes(workingDocument, false, null, null, null, null);
                    engine.CloseDocument(workingDocument);
                    workingDocument = engine.OpenDocument(new ReadOnlySpan<byte>(flattenedBytes), null, null, DocumentOpenMode.Default);
                }

                // pageInfos[i] lines up with pageIndexes[i] because the indexes are 0..n-1 by this
                // point.
                IList<PdfPageInfo> pageInfos = engine.GetPageInfo(workingDocument);
                var pages = new List<RenderedPage>();

                for (int i = 0; i < pageIndexes.Count; i++)
                {
                    IntPtr pixels = engine.RenderPageImageHighQualityForPix(workingDocument, pageIndexes[i], width, height, RenderColorMode.Rgb, (int)dpi, out int pixelWidth, out int pixelHeight, out int byteLength, false);
                    int pageIndex = pageIndexes[i];
                    string text = engine.GetPageText(workingDocument, new[] { pageIndex }, true, default(CancellationToken));

                    // Skip the image header in front of the pixel data
                    int headerLength = 54;
                    // A fixed 54-byte header is dropped, so a byteLength of 1,000,054 leaves
                    // 1,000,000 bytes of RGB data for the pixelWidth by pixelHeight image.
                    ReadOnlySpan<byte> imageBytes = new ReadOnlySpan<byte>(pixels.ToPointer(), byteLength).Slice(headerLength, byteLength - headerLength);

                    var page = new RenderedPage(PixConverter.FromRgbBytes(in imageBytes, pixelWidth, pixelHeight, (int)dpi), text, pageInfos[i], pageIndex);
                    // The span points into this native memory, so it is freed only after
                    // FromRgbBytes has finished with it.
                    engine.FreeBytes(pixels, true);
                    pages.Add(page);
                }

                // This is reached when every requested index was out of range, which leaves the
                // copy with no pages.
                if (pages.Count == 0)
                    throw new IronOcrInputException("No pages could be rendered from the PDF document.");

                return pages;
            }
            finally
            {
                if (workingDocument != null)
                {
                    try
                    {
                        // Close failures are swallowed so that they cannot replace the page list
                        // being returned or an exception already in flight.
                        engine.CloseDocument(workingDocument);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
