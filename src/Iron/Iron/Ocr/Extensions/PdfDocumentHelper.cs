/*
 * Opens, serializes, reads text from, extracts embedded images from and rasterizes documents held
 * as IDocumentId handles, all through the shared engine at sdrtpe.fwyjid. Callers get a handle
 * from OpenDocument and release it with CloseDocument or ReadTextAndClose; GetDocumentBytes and
 * GetPageImages do not close the handle they are given. RasterizePages renders from a working
 * handle (newDocument) obtained from CopyPages or sdrtpd.skltow. When form fields are present it
 * flattens them by writing that handle to bytes and reopening it, then renders each page into an
 * unmanaged buffer that is turned into an image and freed before the next page. Results come back
 * as PageImage and RasterizedPage, whose readonly fields are compared field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IronOcr.Exceptions;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal static class PdfDocumentHelper
    {
        /// <summary>
        /// The handle stays open afterwards; the caller still owns it. The includeSummary flag
        /// comes from the sdruhn.aaxlig(0) comparison rather than a literal, so its value depends
        /// on what that call returns.
        /// </summary>
        internal static byte[] GetDocumentBytes(IDocumentId document)
        {
            return sdrtpe.fwyjid.GetBytes(document, includeSummary: sdruhn.aaxlig(0) != 0);
        }

        /// <summary>
        /// The same open string goes to both the second and third arguments of the engine's
        /// OpenDocument. The caller owns the returned handle and must release it through
        /// CloseDocument or ReadTextAndClose.
        /// </summary>
        internal static IDocumentId OpenDocument(in byte[] bytes, string open)
        {
            var document = sdrtpe.fwyjid.OpenDocument(bytes, open, open, sdrugy.fastOrSimple);

            return document;
        }

        internal static void CloseDocument(IDocumentId document)
        {
            sdrtpe.fwyjid.CloseDocument(document);
        }

        /// <summary>
        /// Uses the GetPageText overload that takes no page list, then closes the handle, so the
        /// caller must not use the document after this returns.
        /// </summary>
        internal static string ReadTextAndClose(IDocumentId document)
        {
            var text = sdrtpe.fwyjid.GetPageText(document);
            sdrtpe.fwyjid.CloseDocument(document);

            return text;
        }

        /// <summary>
        /// Collects images from the given pages, or from every page when pages is null, asking the
        /// engine only for images through sdrueu.imagesOnly.
        /// </summary>
        internal static List<PageImage> GetPageImages(IDocumentId document, List<int> pages = null)
        {
            var engineResult = sdrtpe.fwyjid;

            // Only null triggers the whole-document list; an empty list is passed to the engine
            // unchanged.
            if (pages == null)
            {
                //  Create an array of PageIndexes - GetPageImages will only use what is passed in its pageIndexes collection.
                //  Since its the whole document, we can just get the length of the document.
                var count = engineResult.GetPageCount(document);
                pages = new List<int>();

                for (int counter = sdruhn.aaxlig(0); counter < count; counter += sdruhn.aaxlig(1))
                {
                    pages.Add(counter);
                }
            }

            // resolutions and indexes are read with the same counter as images below, so the code
            // relies on the three lists lining up by position.
            var images = engineResult.GetPageImages(document, pages, sdrueu.imagesOnly, out var resolutions,
                                                    out var indexes);
            var results = new List<PageImage>();

            for (int counter = sdruhn.aaxlig(0); counter < images.Count; counter += sdruhn.aaxlig(1))
            {
                // The conversion to sdrtpu has to happen before Dispose is called on the source
                // image further down in this loop.
                var imageBytes = sdrtpw.witxsp(images[counter]);

                //  Setup the finalImages to return
                var pageImage = new PageImage(imageBytes, resolutions[counter], indexes[counter]);

                results.Add(pageImage);

                //  Dispose of the image
                images[counter].Dispose();
            }

            return results;
        }

        /// <summary>
        /// Returns one RasterizedPage per rendered page, holding its image, text, page info and
        /// index, and throws IronOcrInputException when no page is produced.
        /// </summary>
        internal static unsafe List<RasterizedPage> RasterizePages(
            IDocumentId document, double dpi, //  Specified dpi image return results.
            List<int> pages = null, //  Pages to rasterize
            int? width = null,
            int? height = null)
        {
            var engineResult = sdrtpe.fwyjid;

            // Declared outside the try so the finally block can close whichever handle it holds at
            // that moment, including the reopened flattened one.
            IDocumentId newDocument = null;

            //  Define page count
            var pageCount = engineResult.GetPageCount(document);

            try
            {
                //  Get the bitmaps to feed to page splitter
                if (pages == null)
                {
                    pages = new List<int>();
                    //  Create a range list of the pages to create.
                    for (int counter = sdruhn.aaxlig(0); counter < pageCount; counter += sdruhn.aaxlig(1))
                    {
                        pages.Add(counter);
                    }

                    newDocument = engineResult.CopyPages(document, pages);
                }
                else
                {
                    // The requested pages go through skltow into newDocument, and pages is then
                    // rebuilt from that handle's own page count. Later calls therefore address
                    // pages of the working handle, and each result's PageIndex comes from that
                    // rebuilt list. Example: pages {5, 9} giving a two-page handle become a
                    // two-entry list built by the same loop as the null branch.
                    newDocument = sdrtpd.skltow(engineResult, document, pages);
                    pageCount = engineResult.GetPageCount(newDocument);

                    pages = new List<int>();

                    for (int counter = sdruhn.aaxlig(0); counter < pageCount; counter += sdruhn.aaxlig(1))
                    {
                        pages.Add(counter);
                    }
                }

                //  We can't pull out forms here, but we can flatten them
                var forms = engineResult.GetFormFields(newDocument);

                //  If we have flattened, then we need to re-read the bytes of the document to render
                //  the final forms.
                if (forms.Count > sdruhn.aaxlig(0))
                {
                    // A further copy is taken and the previous handle closed at once, so
                    // newDocument holds exactly one open handle when FlattenPages runs.
                    var formedDocument = newDocument;
                    newDocument = engineResult.CopyPages(formedDocument, pages);
                    engineResult.CloseDocument(formedDocument);

                    engineResult.FlattenPages(newDocument, pages, sdruet.withForms);

                    //  Re-get the bytes based on the flattened format
                    var bytes = engineResult.GetBytes(newDocument,
                                                      includeSummary: sdruhn.aaxlig(0) != 0);
                    // Closed before reopening so the flattened handle is released. newDocument is
                    // reassigned on the next step, so the finally block then closes the reopened
                    // document.
                    engineResult.CloseDocument(newDocument);

                    // Reopened from the flattened bytes with null for both arguments that
                    // OpenDocument above receives the open string for, and the same
                    // sdrugy.fastOrSimple mode.
                    newDocument = engineResult.OpenDocument(bytes, null, null,
                                                            sdrugy
                                                               .fastOrSimple);
                }

                // pageInfos is read with the same counter as pages below, so the code relies on
                // GetPageInfo returning one entry per page of the working handle, in page order.
                var pageInfos = engineResult.GetPageInfo(newDocument);
                var finalImages = new List<RasterizedPage>();

                for (int counter = sdruhn.aaxlig(0); counter < pages.Count; counter += sdruhn.aaxlig(1))
                {
                    //  Note - you CANNOT just return the bytes from an IntPtr inside a using Memory or foreach loop
                    //  You should read from the IntPtr over to another byte[] to be handled outside the foreach loop itself
                    var ptr = engineResult.RenderPageImageHighQualityForPix(newDocument, pages[counter], width, height,
                                                                            sdrueq.Window, (int)dpi, out var xRes,
                                                                            out var yRes, out var size);

                    //  Index of the page in the int array
                    var pageIndexes = pages[counter];
                    // The text is read from the same working handle as the image, one page index
                    // at a time.
                    var text = engineResult.GetPageText(newDocument, new[] { pageIndexes });
                    var headerOffset = sdruhn.aaxlig(82);

                    // The span wraps the engine's unmanaged buffer of size bytes. The first
                    // headerOffset bytes are skipped and the remainder is passed to witxso, which
                    // must finish reading before FreeBytes runs.
                    var span = new ReadOnlySpan<byte>(ptr.ToPointer(), size);
                    var imageBytes = span.Slice(headerOffset, size - headerOffset);

                    // The dpi is truncated by the int cast, so for example 299.9 is passed as 299
                    // both here and to the render call.
                    var image = sdrtpw.witxso(in imageBytes, xRes, yRes, (int)dpi);

                    var rasterizedPage = new RasterizedPage(image, text, pageInfos[counter], pageIndexes);

                    //  See - we cannot free directly before the bytes are read or else we get 'AccessViolationException'
                    engineResult.FreeBytes(ptr);

                    finalImages.Add(rasterizedPage);
                }

                // When pages is empty the loop never runs, so the method throws instead of
                // returning an empty list.
                return finalImages.Count() > sdruhn.aaxlig(0)
                           ? finalImages
                           : throw new IronOcrInputException(sdruhm
                                                                .aaxlid(5990)); //  We didn't get any page images to return
            }
            finally
            {
                // CloseDocument errors are swallowed so that a failure while closing cannot
                // replace an exception already leaving the try block, including the
                // IronOcrInputException thrown above.
                if (newDocument != null)
                {
                    try
                    {
                        engineResult.CloseDocument(newDocument);
                    }
                    catch
                    {
                        //  ignore - errors regarding closure or anything else are innocuous
                    }
                }
            }
        }

        /// <summary>
        /// Holds one rendered page. Its readonly fields are set once in a constructor, and
        /// equality, hashing, cloning, printing and deconstruction all use the same four fields.
        /// </summary>
        internal class RasterizedPage : IEquatable<RasterizedPage>
        {
            private readonly sdrtpu image;
            private readonly string text;
            private readonly int pageIndex;
            private readonly sdrugp pageInfo;

            public RasterizedPage(sdrtpu image, string text, sdrugp pageInfo, int pageIndex)
            {
                this.image = image;
                this.text = text;
                this.pageIndex = pageIndex;
                this.pageInfo = pageInfo;
            }

            /// <summary>
            /// Compared in Equals, so an instance of a derived type that overrides this property
            /// never equals a plain RasterizedPage.
            /// </summary>
            protected virtual Type EqualityContract
            {
                get
                    {
                        return typeof(RasterizedPage);
                    }
            }
            public sdrtpu Image
            {
                get
                    {
                        return image;
                    }
            }
            public string Text
            {
                get
                    {
                        return text;
                    }
            }
            public int PageIndex
            {
                get
                    {
                        return pageIndex;
                    }
            }
            public sdrugp PageInfo
            {
                get
                    {
                        return pageInfo;
                    }
            }

            /// <summary>
            /// Assembles the output from strings and characters fetched through sdruhm.aaxlid and
            /// sdruhn.aaxlig. The character before the final one is appended only when PrintMembers
            /// returns true.
            /// </summary>
            public override string ToString()
            {
                var builder = new System.Text.StringBuilder();
                builder.Append(sdruhm.aaxlid(5929));
                builder.Append(sdruhm.aaxlid(4303));

                if (PrintMembers(builder))
                {
                    builder.Append(value: (char)sdruhn.aaxlig(64));
                }

                builder.Append(value: (char)sdruhn.aaxlig(83));

                return builder.ToString();
            }

            /// <summary>
            /// EnsureSufficientExecutionStack throws InsufficientExecutionStackException rather
            /// than letting deeply nested printing overflow the stack. Image and PageInfo are
            /// appended through their own ToString.
            /// </summary>
            protected virtual bool PrintMembers(System.Text.StringBuilder builder)
            {
                System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append(sdruhm.aaxlid(4297));
                builder.Append(this.Image);

                builder.Append(sdruhm.aaxlid(4318));
                builder.Append(this.Text);

                builder.Append(sdruhm.aaxlid(4306));
                builder.Append(this.PageIndex.ToString());

                builder.Append(sdruhm.aaxlid(4321));
                builder.Append(this.PageInfo);

                return sdruhn.aaxlig(1) != 0;
            }

            /// <summary>
            /// Delegates to ==, so both operators agree on every pair, nulls included.
            /// </summary>
            public static bool operator !=(RasterizedPage? left, RasterizedPage? right)
            {
                return (left == right ? 1 : 0) == sdruhn.aaxlig(0);
            }

            public static bool operator ==(RasterizedPage? left, RasterizedPage? right)
            {
                // A null or identical pair is equal through the reference check. Otherwise
                // left?.Equals yields a nullable bool that is null for a null left, and comparing
                // null with a bool is false.
                return left == (object)right || left?.Equals(right) == (sdruhn.aaxlig(1) != 0);
            }

            public override int GetHashCode()
            {
                // Folds the five hashes in field order, each time multiplying the running value by
                // the factor from sdruhn.aaxlig(3) and adding the next hash.
                // EqualityComparer.Default hashes null text as zero, and int arithmetic wraps in
                // an unchecked context.
                return (((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * sdruhn.aaxlig(3) +
                          EqualityComparer<sdrtpu>.Default.GetHashCode(this.image)) * sdruhn.aaxlig(3) +
                         EqualityComparer<string>.Default.GetHashCode(this.text)) * sdruhn.aaxlig(3) +
                        EqualityComparer<int>.Default.GetHashCode(this.pageIndex)) * sdruhn.aaxlig(3) +
                       EqualityComparer<sdrugp>.Default.GetHashCode(this.pageInfo);
            }

            public override bool Equals(object? obj)
            {
                return this.Equals(obj as RasterizedPage);
            }

            public virtual bool Equals(RasterizedPage? other)
            {
                // Text is compared with the default string comparer, which is ordinal and
                // case-sensitive. Image and page info go through their own Equals, so separately
                // created images match only if sdrtpu defines value equality.
                return ((object)this == other) ||
                       ((object)other != null && (this.EqualityContract == other.EqualityContract) &&
                        EqualityComparer<sdrtpu>.Default.Equals(this.image, other.image) &&
                        EqualityComparer<string>.Default.Equals(this.text, other.text) &&
                        EqualityComparer<int>.Default.Equals(this.pageIndex, other.pageIndex) &&
                        EqualityComparer<sdrugp>.Default.Equals(this.pageInfo, other.pageInfo));
            }

            /// <summary>
            /// Goes through the protected copy constructor, which assigns each field from the
            /// original, so reference-typed fields in the clone point at the same objects.
            /// </summary>
            public virtual RasterizedPage Clone()
            {
                return new RasterizedPage(this);
            }

            protected RasterizedPage(RasterizedPage original)
            {
                this.image = original.image;
                this.text = original.text;
                this.pageIndex = original.pageIndex;
                this.pageInfo = original.pageInfo;
            }

            /// <summary>
            /// The out parameters follow the public constructor's order (image, text, pageInfo,
            /// pageIndex), not the field order, so positional deconstruction mirrors construction.
            /// </summary>
            public void Deconstruct(out sdrtpu image, out string text, out sdrugp pageInfo, out int pageIndex)
            {
                image = this.Image;
                text = this.Text;
                pageInfo = this.PageInfo;
                pageIndex = this.PageIndex;
            }
        }

        /// <summary>
        /// Pairs an image converted by witxsp with the resolution rectangle and page index the
        /// engine reported for it. It follows the same equality, printing, cloning and
        /// deconstruction pattern as RasterizedPage, over three fields.
        /// </summary>
        internal class PageImage : IEquatable<PageImage>
        {
            private readonly sdrtpu stream;
            private readonly SixLabors.ImageSharp.RectangleF resultsResolution;
            private readonly int pageIndex;

            public PageImage(sdrtpu stream, SixLabors.ImageSharp.RectangleF resultsResolution, int pageIndex)
            {
                this.stream = stream;
                this.resultsResolution = resultsResolution;
                this.pageIndex = pageIndex;
            }

            protected virtual Type EqualityContract
            {
                get
                    {
                        return typeof(PageImage);
                    }
            }
            public sdrtpu Stream
            {
                get
                    {
                        return stream;
                    }
            }
            public SixLabors.ImageSharp.RectangleF ResultsResolution
            {
                get
                    {
                        return resultsResolution;
                    }
            }
            public int PageIndex
            {
                get
                    {
                        return pageIndex;
                    }
            }

            public override string ToString()
            {
                var builder = new System.Text.StringBuilder();
                builder.Append(sdruhm.aaxlid(4237));
                builder.Append(sdruhm.aaxlid(4270));

                if (PrintMembers(builder))
                {
                    builder.Append(value: (char)sdruhn.aaxlig(64));
                }

                builder.Append(value: (char)sdruhn.aaxlig(83));

                return builder.ToString();
            }

            protected virtual bool PrintMembers(System.Text.StringBuilder builder)
            {
                System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append(sdruhm.aaxlid(4264));
                builder.Append(this.Stream);

                builder.Append(sdruhm.aaxlid(4285));
                builder.Append(this.ResultsResolution.ToString());

                builder.Append(sdruhm.aaxlid(4273));
                builder.Append(this.PageIndex.ToString());

                return sdruhn.aaxlig(1) != 0;
            }

            public static bool operator !=(PageImage? left, PageImage? right)
            {
                return (left == right ? 1 : 0) == sdruhn.aaxlig(0);
            }

            public static bool operator ==(PageImage? left, PageImage? right)
            {
                return left == (object)right || left?.Equals(right) == (sdruhn.aaxlig(1) != 0);
            }

            public override int GetHashCode()
            {
                // Uses the same multiply-and-add folding as RasterizedPage over four components.
                // RectangleF is a value type, so its component is never null.
                return ((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * sdruhn.aaxlig(3) +
                         EqualityComparer<sdrtpu>.Default.GetHashCode(this.stream)) * sdruhn.aaxlig(3) +
                        EqualityComparer<SixLabors.ImageSharp.RectangleF>.Default.GetHashCode(this.resultsResolution)) *
                       sdruhn.aaxlig(3) + EqualityComparer<int>.Default.GetHashCode(this.pageIndex);
            }

            public override bool Equals(object? obj)
            {
                return this.Equals(obj as PageImage);
            }

            public virtual bool Equals(PageImage? other)
            {
                // The resolution is compared through RectangleF equality, so two entries with
                // equal bounds and page index still differ when their streams are unequal under
                // sdrtpu's own Equals.
                return ((object)this == other) ||
                       ((object)other != null && (this.EqualityContract == other.EqualityContract) &&
                        EqualityComparer<sdrtpu>.Default.Equals(this.stream, other.stream) &&
                        EqualityComparer<SixLabors.ImageSharp.RectangleF>.Default.Equals(this.resultsResolution, other.resultsResolution) &&
                        EqualityComparer<int>.Default.Equals(this.pageIndex, other.pageIndex));
            }

            public virtual PageImage Clone()
            {
                return new PageImage(this);
            }

            protected PageImage(PageImage original)
            {
                this.stream = original.stream;
                this.resultsResolution = original.resultsResolution;
                this.pageIndex = original.pageIndex;
            }

            /// <summary>
            /// The out order matches the public constructor, so positional deconstruction mirrors
            /// construction.
            /// </summary>
            public void Deconstruct(out sdrtpu stream, out SixLabors.ImageSharp.RectangleF resultsResolution,
                out int pageIndex)
            {
                stream = this.Stream;
                resultsResolution = this.ResultsResolution;
                pageIndex = this.PageIndex;
            }
        }
    }
}
