/*
 * Serializes, opens, closes, reads text from and rasterizes PDF documents for OCR, all through the
 * loader held in vjrtgj.fdtqcp. Each helper that needs it reads that same instance, and
 * CanCopyPagesDirectly is handed it by RenderPages. GetPageImages pulls page images into PageImage
 * values. RenderPages copies the requested pages into a working document and flattens form fields
 * when there are any. It then renders each page to a native pixel buffer and pairs it with that
 * page's text and info as a RenderedPage. RenderPages closes its working document in a finally
 * block, but never the caller's document.
 */
using EvtaLiaware.Abstractions.Pdf;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
namespace Iron.Ocr.Extensions
{
    internal static partial class PdfPageHelper
    {
        /// <summary>
        /// The flag and the four nulls go straight through to loader.GetBytes, so the output
        /// depends only on how the loader treats those defaults.
        /// </summary>
        internal static byte[] GetBytes(IDocumentId document)
        {
            vjrtgj loader = vjrtgj.fdtqcp;
            byte[] bytes = loader.GetBytes(document, (vjruap.xybvfi(0) != 0) ? true : false, null, null, null, null);
            return bytes;
        }
        /// <summary>
        /// The array is taken by readonly reference. The same password fills both of the loader's
        /// password parameters.
        /// </summary>
        internal static IDocumentId OpenDocument(in byte[] data, string password)
        {
            vjrtgj loader = vjrtgj.fdtqcp;
            IDocumentId result = loader.OpenDocument(data, password, password, (vjrtzz)vjruap.xybvfi(0));
            return result;
        }
        internal static void CloseDocument(IDocumentId document)
        {
            vjrtgj loader = vjrtgj.fdtqcp;
            loader.CloseDocument(document);
        }
        /// <summary>
        /// The document is closed right after its text is read, so the caller's id must not be used
        /// again after this call. A default CancellationToken can never be cancelled, so the read
        /// runs to completion.
        /// </summary>
        internal static string GetText(IDocumentId document)
        {
            vjrtgj loader = vjrtgj.fdtqcp;
            string pageText = loader.GetPageText(document, null, (vjruap.xybvfi(1) != 0) ? true : false, default(CancellationToken));
            loader.CloseDocument(document);
            return pageText;
        }
        internal static List<PageImage> GetPageImages(IDocumentId document, List<int> pageIndices = null)
        {
            vjrtgj loader = vjrtgj.fdtqcp;
            // With no page list given, one is built by stepping through the loader's page count.
            if (pageIndices == null)
            {
                int pageCount = loader.GetPageCount(document);
                pageIndices = new List<int>();
                for (int i = vjruap.xybvfi(0); i < pageCount; i += vjruap.xybvfi(1))
                {
                    pageIndices.Add(i);
                }
            }
            List<RectangleF> bounds;
            List<int> indices;
            // The loader fills bounds and indices alongside the images. The loop below reads all
            // three lists with the same j, so it relies on bounds and indices being at least as
            // long as pageImages.
            List<Image<Rgba32>> pageImages = loader.GetPageImages(document, pageIndices, (vjrtwx)vjruap.xybvfi(0), out bounds, out indices);
            List<PageImage> list = new List<PageImage>();
            for (int j = vjruap.xybvfi(0); j < pageImages.Count; j += vjruap.xybvfi(1))
            {
                // PageImage keeps the vjrthd.lbcdrm conversion, and the ImageSharp image is
                // disposed on the next line. Whatever the conversion returns therefore has to
                // stand on its own once the source is gone.
                PageImage pageImage = new PageImage(vjrthd.lbcdrm(pageImages[j]), bounds[j], indices[j]);
                list.Add(pageImage);
                pageImages[j].Dispose();
            }
            return list;
        }
        /// <summary>
        /// Every early exit returns the same expression built on vjruap.xybvfi(0), and only passing
        /// all the checks reaches the one built on vjruap.xybvfi(1). RenderPages uses this result
        /// to pick vjrtgi.pxqhxw, which gets no password, over vjrtgi.pxqhxu, which does.
        /// </summary>
        internal static bool CanCopyPagesDirectly(vjrtgj loader, IDocumentId document, List<int> pageIndices, int pageCount)
        {
            // A null list, or one with at least as many entries as the document has pages, ends
            // the check here, before the order or the layers are looked at.
            if (pageIndices == null || pageIndices.Count >= pageCount)
            {
                return vjruap.xybvfi(0) != 0;
            }
            for (int i = vjruap.xybvfi(1); i < pageIndices.Count; i += vjruap.xybvfi(1))
            {
                // Each entry is compared with an earlier one, offset by vjruap.xybvfi(1), and an
                // entry that is not greater ends the check. Lists like [3, 1] or [2, 2] therefore
                // never reach the layer test.
                if (pageIndices[i] <= pageIndices[i - vjruap.xybvfi(1)])
                {
                    return vjruap.xybvfi(0) != 0;
                }
            }
            try
            {
                // One optional content group with pnavpa or pnavpb unset is enough to end the
                // check.
                foreach (vjrtuv group in loader.GetOcgs(document))
                {
                    if (!group.pnavpa)
                    {
                        return vjruap.xybvfi(0) != 0;
                    }
                    if (!group.pnavpb)
                    {
                        return vjruap.xybvfi(0) != 0;
                    }
                }
            }
            catch
            {
                // A failure while listing the groups is treated like an unsuitable document rather
                // than passed on.
                return vjruap.xybvfi(0) != 0;
            }
            return vjruap.xybvfi(1) != 0;
        }
        internal static unsafe List<RenderedPage> RenderPages(IDocumentId document, double dpi, List<int> pageIndices = null, int? targetWidth = null, int? targetHeight = null, string password = null)
        {
            vjrtgj loader = vjrtgj.fdtqcp;
            IDocumentId documentId2 = null;
            // The count is read from the caller's document. Only the else branch below refreshes
            // it from the copy.
            int pageCount = loader.GetPageCount(document);
            try
            {
                if (pageIndices == null)
                {
                    pageIndices = new List<int>();
                    for (int i = vjruap.xybvfi(0); i < pageCount; i += vjruap.xybvfi(1))
                    {
                        pageIndices.Add(i);
                    }
                    // The two calls differ only in that a null or empty password is turned into ""
                    // before CopyPages sees it.
                    if (string.IsNullOrEmpty(password))
                    {
                        documentId2 = loader.CopyPages(document, pageIndices, (vjruap.xybvfi(0) != 0) ? true : false, "");
                    }
                    else
                    {
                        documentId2 = loader.CopyPages(document, pageIndices, (vjruap.xybvfi(0) != 0) ? true : false, password);
                    }
                }
                else
                {
                    // The copy holds only the chosen pages, so the indices are rebuilt from the
                    // copy's own page count. RenderedPage.PageIndex is therefore a position in the
                    // copy. For example, a request for pages [2, 5] comes back numbered by the
                    // copy, not as 2 and 5.
                    documentId2 = (PdfPageHelper.CanCopyPagesDirectly(loader, document, pageIndices, pageCount) ? vjrtgi.pxqhxw(loader, document, pageIndices) : vjrtgi.pxqhxu(loader, document, pageIndices, password));
                    pageCount = loader.GetPageCount(documentId2);
                    pageIndices = new List<int>();
                    for (int j = vjruap.xybvfi(0); j < pageCount; j += vjruap.xybvfi(1))
                    {
                        pageIndices.Add(j);
                    }
                }
                // When the copy has form fields, its pages are flattened, saved to bytes, closed
                // and reopened without a password, and rendering uses the reopened id. Assigning
                // it to documentId2 means the finally block closes whichever id is current.
                vjrtvm formFields = loader.GetFormFields(documentId2);
                if (formFields.Count > vjruap.xybvfi(0))
                {
                    loader.FlattenPages(documentId2, pageIndices, (vjrtww)vjruap.xybvfi(0));
                    byte[] bytes = loader.GetBytes(documentId2, (vjruap.xybvfi(0) != 0) ? true : false, null, null, null, null);
                    loader.CloseDocument(documentId2);
                    documentId2 = loader.OpenDocument(bytes, null, null, (vjrtzz)vjruap.xybvfi(0));
                }
                // pageInfo is read below by loop position k, not by pageIndices[k]. The two line
                // up only while the indices list the copy's pages in order.
                IList<vjrtzq> pageInfo = loader.GetPageInfo(documentId2);
                List<RenderedPage> list = new List<RenderedPage>();
                for (int k = vjruap.xybvfi(0); k < pageIndices.Count; k += vjruap.xybvfi(1))
                {
                    // The dpi is truncated to an int, so 299.9 renders at 299. The call returns a
                    // native buffer plus its width, height and total length.
                    IntPtr buffer = loader.RenderPageImageHighQualityForPix(documentId2, pageIndices[k], targetWidth, targetHeight, (vjrtwt)vjruap.xybvfi(1), (int)dpi, out int width, out int height, out int length, (vjruap.xybvfi(0) != 0) ? true : false);
                    int pageIndex = pageIndices[k];
                    // Each page's text is fetched separately through a one-element page array, so
                    // it matches the rendered page.
                    string pageText = loader.GetPageText(documentId2, new int[]{pageIndex}, (vjruap.xybvfi(1) != 0) ? true : false, default(CancellationToken));
                    int headerLength = vjruap.xybvfi(136);
                    // The span points straight into the native buffer, past headerLength leading
                    // bytes. vjrthd.lbcdrl must finish building the image from it before FreeBytes
                    // releases that memory on the next line.
                    RenderedPage page = new RenderedPage(vjrthd.lbcdrl(new ReadOnlySpan<byte>(buffer.ToPointer(), length).Slice(headerLength, length - headerLength), width, height, (int)dpi), pageText, pageInfo[k], pageIndex);
                    loader.FreeBytes(buffer, (vjruap.xybvfi(1) != 0) ? true : false);
                    list.Add(page);
                }
                List<RenderedPage> result;
                // An empty result is reported as an IronOcrInputException instead of returning an
                // empty list.
                if (list.Count == vjruap.xybvfi(0))
                {
                    throw new IronOcr.Exceptions.IronOcrInputException(vjruao.xybvff(8898));
                }
                result = list;
                return result;
            }
            finally
            { if (documentId2 != null)
                {
                    // Errors from closing the working copy are swallowed. They can neither replace
                    // an exception thrown in the try block nor discard a result that was already
                    // built.
                    try
                    {
                        loader.CloseDocument(documentId2);
                    }
                    catch
                    {
                    }
                }
            }
        }
        internal partial class RenderedPage : IEquatable<RenderedPage>
        {
            /// <summary>
            /// One rendered page: the image built from the pixel buffer, the page's text, the
            /// loader's page info, and the index within the rendered document. All four fields are
            /// readonly and set only by the constructors.
            /// </summary>
            private readonly vjrthb _image;
            private readonly string _text;
            private readonly int _pageIndex;
            private readonly vjrtzq _pageInfo;
            public RenderedPage(vjrthb image, string text, vjrtzq pageInfo, int pageIndex)
            {
                this._image = image;
                this._text = text;
                this._pageIndex = pageIndex;
                this._pageInfo = pageInfo;
            }
            /// <summary>
            /// EqualityContract takes part in the hash, so instances of different derived types
            /// hash differently even when their fields match.
            /// </summary>
            protected virtual Type EqualityContract
            {
                get
                {
                    return typeof(RenderedPage);
                }
            }
            public vjrthb Image
            {
                get
                {
                    return this._image;
                }
            }
            public string Text
            {
                get
                {
                    return this._text;
                }
            }
            public int PageIndex
            {
                get
                {
                    return this._pageIndex;
                }
            }
            public vjrtzq PageInfo
            {
                get
                {
                    return this._pageInfo;
                }
            }
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Two vjruao strings come first, then the members. The vjruap character is
                // appended only when PrintMembers reports that it wrote something, and a closing
                // character always ends the string.
                stringBuilder.Append(vjruao.xybvff(8989));
                stringBuilder.Append(vjruao.xybvff(8965));
                if (this.PrintMembers(stringBuilder))
                {
                    stringBuilder.Append((char)vjruap.xybvfi(29));
                }
                stringBuilder.Append((char)vjruap.xybvfi(151));
                return stringBuilder.ToString();
            }
            protected virtual bool PrintMembers(StringBuilder builder)
            {
                // This throws InsufficientExecutionStackException when the stack is nearly
                // exhausted, instead of overflowing if printed members lead back into ToString.
                RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append(vjruao.xybvff(9017));
                builder.Append(this.Image);
                builder.Append(vjruao.xybvff(9014));
                builder.Append(this.Text);
                builder.Append(vjruao.xybvff(9004));
                builder.Append(this.PageIndex.ToString());
                builder.Append(vjruao.xybvff(9055));
                builder.Append(this.PageInfo);
                return (vjruap.xybvfi(1) != 0) ? true : false;
            }
            public static bool operator !=(RenderedPage left, RenderedPage right)
            {
                // This is the negation of ==, whatever == decides for the two operands.
                return ((left == right) ? 1 : 0) == vjruap.xybvfi(0);
            }
            public override int GetHashCode()
            {
                // The hash folds the type and all four fields in declaration order, multiplying by
                // vjruap.xybvfi(3) between each step. Two pages with equal fields and the same
                // type therefore hash alike.
                return (((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * vjruap.xybvfi(3) + EqualityComparer<vjrthb>.Default.GetHashCode(this._image)) * vjruap.xybvfi(3) + EqualityComparer<string>.Default.GetHashCode(this._text)) * vjruap.xybvfi(3) + EqualityComparer<int>.Default.GetHashCode(this._pageIndex)) * vjruap.xybvfi(3) + EqualityComparer<vjrtzq>.Default.GetHashCode(this._pageInfo);
            }
            public override bool Equals(object obj)
            {
                // Anything that isn't a RenderedPage arrives as null in the typed Equals.
                return this.Equals(obj as RenderedPage);
            }
            public virtual RenderedPage Clone()
            {
                return new RenderedPage(this);
            }
            /// <summary>
            /// Each field is assigned from the original, so nothing is deep-copied and a clone
            /// refers to the same image value.
            /// </summary>
            protected RenderedPage(RenderedPage original)
            {
                this._image = original._image;
                this._text = original._text;
                this._pageIndex = original._pageIndex;
                this._pageInfo = original._pageInfo;
            }
            /// <summary>
            /// Deconstruct returns image, text, pageInfo, pageIndex. That order differs from the
            /// field declaration order, where the index comes before the info.
            /// </summary>
            public void Deconstruct(out vjrthb image, out string text, out vjrtzq pageInfo, out int pageIndex)
            {
                image = this.Image;
                text = this.Text;
                pageInfo = this.PageInfo;
                pageIndex = this.PageIndex;
            }
        }
        internal partial class PageImage : IEquatable<PageImage>
        {
            /// <summary>
            /// One page image from GetPageImages: the converted image, its bounds from the loader,
            /// and the page index the loader reported for it. All three are readonly.
            /// </summary>
            private readonly vjrthb _image;
            private readonly RectangleF _bounds;
            private readonly int _pageIndex;
            public PageImage(vjrthb image, RectangleF bounds, int pageIndex)
            {
                this._image = image;
                this._bounds = bounds;
                this._pageIndex = pageIndex;
            }
            protected virtual Type EqualityContract
            {
                get
                {
                    return typeof(PageImage);
                }
            }
            public vjrthb Image
            {
                get
                {
                    return this._image;
                }
            }
            public RectangleF Bounds
            {
                get
                {
                    return this._bounds;
                }
            }
            public int PageIndex
            {
                get
                {
                    return this._pageIndex;
                }
            }
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(vjruao.xybvff(9039));
                stringBuilder.Append(vjruao.xybvff(9064));
                // The layout is the same as RenderedPage.ToString, with PageImage's own vjruao
                // strings.
                if (this.PrintMembers(stringBuilder))
                {
                    stringBuilder.Append((char)vjruap.xybvfi(29));
                }
                stringBuilder.Append((char)vjruap.xybvfi(151));
                return stringBuilder.ToString();
            }
            protected virtual bool PrintMembers(StringBuilder builder)
            {
                RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append(vjruao.xybvff(9068));
                builder.Append(this.Image);
                builder.Append(vjruao.xybvff(9061));
                builder.Append(this.Bounds.ToString());
                builder.Append(vjruao.xybvff(9107));
                builder.Append(this.PageIndex.ToString());
                return (vjruap.xybvfi(1) != 0) ? true : false;
            }
            public static bool operator !=(PageImage left, PageImage right)
            {
                return ((left == right) ? 1 : 0) == vjruap.xybvfi(0);
            }
            public override int GetHashCode()
            {
                // Type, image, bounds and index are folded with the same vjruap.xybvfi(3)
                // multiplier as in RenderedPage.
                return ((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * vjruap.xybvfi(3) + EqualityComparer<vjrthb>.Default.GetHashCode(this._image)) * vjruap.xybvfi(3) + EqualityComparer<RectangleF>.Default.GetHashCode(this._bounds)) * vjruap.xybvfi(3) + EqualityComparer<int>.Default.GetHashCode(this._pageIndex);
            }
            public override bool Equals(object obj)
            {
                return this.Equals(obj as PageImage);
            }
            public virtual PageImage Clone()
            {
                return new PageImage(this);
            }
            /// <summary>
            /// Fields are assigned as they are, so a clone shares the original's image value.
            /// </summary>
            protected PageImage(PageImage original)
            {
                this._image = original._image;
                this._bounds = original._bounds;
                this._pageIndex = original._pageIndex;
            }
            public void Deconstruct(out vjrthb image, out RectangleF bounds, out int pageIndex)
            {
                image = this.Image;
                bounds = this.Bounds;
                pageIndex = this.PageIndex;
            }
        }
    }
}
