/*
 * Declares an internal keyed-item contract and a public PDF back-end contract that works through
 * opaque IDocumentId handles. Callers get handles from the OpenDocument overloads,
 * OpenEmptyDocument, the OpenDocumentFromJobResult variants, Merge, CopyPages, CombinePages or
 * SetPermissions. Those handles are then the first argument to the page, drawing, annotation,
 * form, font, signature, metadata and rendering methods. The RenderPageImage variants return an
 * IntPtr with its size and stride in out parameters, and FreeBytes accepts an IntPtr with a flag,
 * so unmanaged memory crosses this contract. The vjrtzu values returned by AddFont and
 * GetFontInfoAt are the type that DrawText, ReplaceText and AddFontIntoPageResources take.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    #region Pdf

    /// <summary>
    /// Internal contract for items identified by a string key. It declares no rule on uniqueness or
    /// null, so any such rule lives in implementations.
    /// </summary>
    internal interface IKeyedItem
    {
        string Key { get; set; }
    }

    /// <summary>
    /// The three attributes hide this public interface from IntelliSense, property grids and data
    /// binding, but code can still call it normally. Page, annotation, attachment and signature
    /// indices are int, while font indices are uint, so passing one kind where the other is
    /// expected needs an explicit cast.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Bindable(false)]
    public interface IPdfClient
    {
        /// <summary>
        /// Takes only a name and no data, and returns an int. SetAttachmentData is the method here
        /// that takes attachment bytes, addressed by an int index.
        /// </summary>
        int AddAttachment(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string name);
        void AddBookmark(EvtaLiaware.Abstractions.Pdf.IDocumentId document, vjruab bookmark);

        /// <summary>
        /// Returns an int for the added vjrtwj field. RemoveFormField, UpdateFormField and
        /// SetFormFieldValue take the same field type.
        /// </summary>
        int AddFormField(EvtaLiaware.Abstractions.Pdf.IDocumentId document, vjrtwj field);

        /// <summary>
        /// Takes both the vjrtwj field and a vjrtwl annotation. RemoveFormFieldAnnotation and
        /// UpdateFormFieldAnnotation take the same pair.
        /// </summary>
        int AddFormFieldAnnotation(EvtaLiaware.Abstractions.Pdf.IDocumentId document, vjrtwj field, vjrtwl annotation
        );

        /// <summary>
        /// Returns void and takes a url string, whereas AddInternalLinkAnnotation below returns an
        /// int. bounds and color default to null and hidden and readOnly to false, so callers may
        /// pass only the handle, text, url and page.
        /// </summary>
        void AddLinkAnnotation(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string text,
            string url,
            int pageIndex,
            EvtaLiaware.Drawing.Rectangle bounds = null,
            EvtaLiaware.Drawing.Color color = null,
            bool hidden = false,
            bool readOnly = false
        );

        /// <summary>
        /// Besides the optional bounds rectangle, this takes a destination page index and a second
        /// set of int left, top, right and bottom values plus int zoom and flags. Two independent
        /// rectangles therefore travel in one call, and their order must not be swapped.
        /// </summary>
        int AddInternalLinkAnnotation(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string text,
            int pageIndex,
            int destinationPageIndex,
            int left,
            int top,
            int right,
            int bottom,
            int zoom,
            int flags,
            EvtaLiaware.Drawing.Rectangle bounds = null,
            EvtaLiaware.Drawing.Color color = null,
            bool hidden = false,
            bool readOnly = false
        );

        /// <summary>
        /// Width and height are doubles, as in OpenEmptyDocument and ResizePage.
        /// </summary>
        int AddPage(EvtaLiaware.Abstractions.Pdf.IDocumentId document, double width, double height);

        /// <summary>
        /// Takes a vjrtzf signature object, the same type GetBytes accepts in its optional
        /// signatures list, plus a SignaturePermissions value.
        /// </summary>
        int AddSignature(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjrtzf signature,
            int pageIndex,
            SignaturePermissions permissions
        );
        /// <summary>
        /// Signing goes through an ISignatureProvider and vjrtzh options, and the result is a byte
        /// array rather than an int. Both passwords default to empty strings, whereas GetBytes
        /// defaults its owner password to null, so implementations receive both forms through
        /// defaults.
        /// </summary>
        byte[] AddSignatureHsm(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            ISignatureProvider provider,
            int pageIndex,
            vjrtzh options,
            SignaturePermissions permissions,
            string userPassword = "",
            string ownerPassword = ""
        );

        /// <summary>
        /// Takes both a page index and a signature index, with position and size as doubles.
        /// </summary>
        void AddSignatureImage(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image,
            int pageIndex,
            int signatureIndex,
            double x,
            double y,
            double width,
            double height
        );

        /// <summary>
        /// The vjruam annotation type is shared with EditTextAnnotation and GetTextAnnotation.
        /// </summary>
        int AddTextAnnotation(EvtaLiaware.Abstractions.Pdf.IDocumentId document, vjruam annotation);

        /// <summary>
        /// Pages are chosen by an IEnumerable&lt;int&gt;. title, url and fileName arrive as plain
        /// strings next to the ITextHeaderFooterOptions, which also carries margins through
        /// IMargins.
        /// </summary>
        void AddTextHeadersAndFooters(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            ITextHeaderFooterOptions options,
            IEnumerable<int> pageIndices,
            string title,
            string url,
            string fileName
        );

        /// <summary>
        /// otherPageIndex defaults to 0. LayerPlacement has Underlay as its zero value, so an
        /// unassigned placement field means Underlay.
        /// </summary>
        void AddLayersFromAnotherPdf(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            LayerPlacement placement,
            IEnumerable<int> pageIndices,
            EvtaLiaware.Abstractions.Pdf.IDocumentId otherDocument,
            bool matchPageSize,
            int otherPageIndex = 0
        );

        /// <summary>
        /// CloseDocument and IncrementReference both take only a handle and return an int.
        /// </summary>
        int CloseDocument(EvtaLiaware.Abstractions.Pdf.IDocumentId document);
        /// <summary>
        /// Only quality and the two flags are required. The four size bounds all default to 0.
        /// </summary>
        void CompressImages(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int quality,
            bool highQualitySubsampling,
            bool scaleImages,
            int minWidth = 0,
            int minHeight = 0,
            int maxWidth = 0,
            int maxHeight = 0
        );

        /// <summary>
        /// Takes raw ICC profile bytes and a version enum. The UA conversions below take their
        /// options as a plain int, and the screen-reader variant adds a language string.
        /// </summary>
        void ConvertToPdfA(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            byte[] iccProfile,
            IronPdf.InternalPdfAVersion version
        );

        void ConvertToPdfUA(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int options,
            IronPdf.PdfUAVersions version
        );

        void ConvertToPdfUAForScreenReader(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string language,
            int options
        );

        void SetImageAltText(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            int imageIndex,
            string altText
        );

        /// <summary>
        /// Returns a new handle, separate from the source handle passed in. password defaults to an
        /// empty string.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentId CopyPages(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            bool includeForms,
            string password = ""
        );

        /// <summary>
        /// mode defaults to DrawImageMode.Default and behindContent to false.
        /// </summary>
        void DrawImage(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image,
            int pageIndex,
            double x,
            double y,
            double width,
            double height,
            DrawImageMode mode = DrawImageMode.Default,
            bool behindContent = false
        );

        /// <summary>
        /// Takes one image and concrete List&lt;T&gt; parameters for page indices, x, y, widths and
        /// heights, rather than a list of placement records.
        /// </summary>
        void DrawImages(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image,
            List<int> pageIndices,
            List<double> xs,
            List<double> ys,
            List<double> widths,
            List<double> heights,
            DrawImageMode mode = DrawImageMode.Default,
            bool behindContent = false
        );

        /// <summary>
        /// Endpoints are PointF values, and the line width is a double.
        /// </summary>
        void DrawLine(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            EvtaLiaware.Drawing.PointF start,
            EvtaLiaware.Drawing.PointF end,
            double width,
            EvtaLiaware.Drawing.Color color
        );

        void DrawPath(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            EvtaLiaware.Abstractions.Pdf.IDocumentPathObject pathObject
        );

        void DrawRectangle(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            EvtaLiaware.Drawing.RectangleF rectangle,
            EvtaLiaware.Drawing.Color lineColor,
            EvtaLiaware.Drawing.Color fillColor,
            double lineWidth
        );

        /// <summary>
        /// Takes an explicit vjrtzu font, a double size, position, color, rotation and character
        /// spacing. The overload below instead takes a prebuilt text object.
        /// </summary>
        void DrawText(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string text,
            vjrtzu font,
            double fontSize,
            int pageIndex,
            double x,
            double y,
            EvtaLiaware.Drawing.Color color,
            double rotation,
            double characterSpacing
        );

        void DrawText(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            EvtaLiaware.Abstractions.Pdf.IDocumentTextObject textObject
        );

        /// <summary>
        /// Batch form of the text-object DrawText for a single page.
        /// </summary>
        void DrawTexts(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            IList<EvtaLiaware.Abstractions.Pdf.IDocumentTextObject> textObjects
        );

        /// <summary>
        /// Takes the font by name as a string and the size as a float, unlike DrawText, which takes
        /// a vjrtzu font and a double size.
        /// </summary>
        void DrawTexts(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            IEnumerable<(string text, double x, double y)> texts,
            string fontName,
            float fontSize
        );

        void EditTextAnnotation(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjruam annotation
        );

        /// <summary>
        /// The timestamp arrives as six separate ints rather than a DateTime, so no offset or kind
        /// is passed.
        /// </summary>
        void EmbedFileToPdfA(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            byte[] fileData,
            string fileName,
            string description,
            int year,
            int month,
            int day,
            int hour,
            int minute,
            int second
        );

        /// <summary>
        /// The order is left, right, top, bottom. GetPageBounds uses left, top, right, bottom, so
        /// copying arguments between the two needs care.
        /// </summary>
        void ExtendPageSize(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            double left,
            double right,
            double top,
            double bottom
        );

        List<vjrtwv> FlattenPages(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            vjrtww options
        );

        /// <summary>
        /// Takes the pointer and a freeNative flag. The RenderPageImage methods are the methods
        /// here that return IntPtr.
        /// </summary>
        void FreeBytes(IntPtr pointer, bool freeNative);

        int GetAnnotationCount(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);

        List<vjruag> GetAnnotations(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);

        int GetAttachmentCount(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        byte[] GetAttachmentData(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int index);

        string GetAttachmentName(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int index);

        List<vjrtxi> GetBookmarks(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        /// <summary>
        /// background, foreground, signatures and ownerPassword all default to null, so the
        /// shortest call passes only the handle and the incremental flag.
        /// </summary>
        byte[] GetBytes(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            bool incremental,
            EvtaLiaware.Drawing.AnyBitmap background = null,
            EvtaLiaware.Drawing.AnyBitmap foreground = null,
            List<vjrtzf> signatures = null,
            string ownerPassword = null
        );

        /// <summary>
        /// Two overloads read characters either for a whole page or for one text object.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentCharCollection GetCharacters(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex
        );

        EvtaLiaware.Abstractions.Pdf.IDocumentCharCollection GetCharacters(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Abstractions.Pdf.IDocumentTextObject textObject
        );

        vjrtzv GetFontInfo(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        vjrtvm GetFormFields(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        vjrtus GetImageObjects(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);

        string GetMetadata(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string key);

        Dictionary<string, string> GetMetadataDict(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        List<string> GetMetadataKeys(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        int GetPageCount(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        /// <summary>
        /// addLineBreaks defaults to true. The token defaults to default(CancellationToken), which
        /// can never be cancelled.
        /// </summary>
        string GetPageText(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            bool addLineBreaks = true,
            CancellationToken cancellationToken = default(CancellationToken)
        );

        vjrtvd GetPathObjects(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);
        /// <summary>
        /// Returns raw bytes per image with bounds in an out list. GetPageImages below decodes to
        /// Rgba32 images and adds a second out list, imagePageIndices.
        /// </summary>
        List<byte[]> GetRawPageImages(EvtaLiaware.Abstractions.Pdf.IDocumentId document, IEnumerable<int> pageIndices, vjrtwx options, out List<SixLabors.ImageSharp.RectangleF> bounds);

        int GetRevisionCount(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        byte[] GetRevision(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int index);
        List<SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>> GetPageImages(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            vjrtwx options,
            out List<SixLabors.ImageSharp.RectangleF> bounds,
            out List<int> imagePageIndices
        );

        /// <summary>
        /// Returns Bgra32 images instead of Rgba32 and takes no vjrtwx options, but keeps the same
        /// two out lists.
        /// </summary>
        List<SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Bgra32>> GetPageImagePixelDatas(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            out List<SixLabors.ImageSharp.RectangleF> bounds,
            out List<int> imagePageIndices
        );

        /// <summary>
        /// One overload returns info for every page, and the other returns it for one page index.
        /// </summary>
        IList<vjrtzq> GetPageInfo(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        vjrtzq GetPageInfo(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);

        vjrtzy GetPageRotation(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);

        /// <summary>
        /// Needs no document: a preset name goes in, and width and height come out as doubles.
        /// </summary>
        void GetPaperSizePreset(string name, out double width, out double height);

        int[] GetSignatureByteRange(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int signatureIndex);

        int GetSignatureCount(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        vjruam GetTextAnnotation(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex, int annotationIndex);

        vjrtwf GetTextObjects(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);

        vjrtuw GetOcgs(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        vjrtwf GetConsolidatedTextObjects(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex);

        /// <summary>
        /// Takes raw bytes alongside the handle. includeInvalid defaults to false.
        /// </summary>
        List<vjrtzm> GetVerifiedSignatures(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            byte[] data,
            bool includeInvalid = false
        );

        /// <summary>
        /// Uses ref rather than out, so each of the four doubles must be definitely assigned before
        /// the call.
        /// </summary>
        void GetPageBounds(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            ref double left,
            ref double top,
            ref double right,
            ref double bottom
        );

        vjrtwu GetPermissions(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        int IncrementReference(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        /// <summary>
        /// index defaults to 0.
        /// </summary>
        void InsertPdf(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Abstractions.Pdf.IDocumentId otherDocument,
            int index = 0
        );

        /// <summary>
        /// Takes any number of handles and returns one new handle.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentId
            Merge(IEnumerable<EvtaLiaware.Abstractions.Pdf.IDocumentId> documents);

        /// <summary>
        /// The three OpenDocument overloads read from a Stream, a ReadOnlySpan&lt;byte&gt; or a
        /// file path. They share the user and owner password pair and a mode that defaults to
        /// vjrtzz.qyhllt.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentId OpenDocument(
            Stream stream,
            string userPassword,
            string ownerPassword,
            vjrtzz mode = vjrtzz.qyhllt
        );

        /// <summary>
        /// ReadOnlySpan&lt;byte&gt; is a ref struct, so a caller cannot hold the span across an
        /// await when using this overload.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentId OpenDocument(
            ReadOnlySpan<byte> data,
            string userPassword,
            string ownerPassword,
            vjrtzz mode = vjrtzz.qyhllt
        );

        EvtaLiaware.Abstractions.Pdf.IDocumentId OpenDocumentFromJobResult(
            int jobId,
            string userPassword,
            string ownerPassword
        );
        /// <summary>
        /// Takes a single password instead of the user and owner pair, and, like
        /// OpenDocumentFromJobResult, has no mode parameter.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentId OpenDocumentFromJobResultWithoutForms(
            int jobId,
            string password
        );

        EvtaLiaware.Abstractions.Pdf.IDocumentId OpenEmptyDocument(double width, double height);

        EvtaLiaware.Abstractions.Pdf.IDocumentId OpenDocument(
            string path,
            string userPassword,
            string ownerPassword,
            vjrtzz mode = vjrtzz.qyhllt
        );

        /// <summary>
        /// Returns a handle and takes the output page size, column and row counts, and a border
        /// flag.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentId CombinePages(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            double width,
            double height,
            int columns,
            int rows,
            bool drawBorders
        );

        void RemoveMetadataKey(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string key);

        void RemovePasswordsAndEncryption(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        /// <summary>
        /// The three RenderPageImage methods share one parameter list. Width and height are
        /// nullable ints, while flags and dpi are required. The pixel buffer comes back as an
        /// IntPtr with its width, height and stride in out parameters; stride is bytes per row, so
        /// row r begins at the pointer plus r times stride.
        /// </summary>
        IntPtr RenderPageImage(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            int? width,
            int? height,
            vjrtwt flags,
            int dpi,
            out int outputWidth,
            out int outputHeight,
            out int stride,
            bool grayscale
        );

        IntPtr RenderPageImageHighQuality(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            int? width,
            int? height,
            vjrtwt flags,
            int dpi,
            out int outputWidth,
            out int outputHeight,
            out int stride,
            bool grayscale
        );

        IntPtr RenderPageImageHighQualityForPix(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            int? width,
            int? height,
            vjrtwt flags,
            int dpi,
            out int outputWidth,
            out int outputHeight,
            out int stride,
            bool grayscale
        );

        /// <summary>
        /// Returns managed Rgb24 images, while RenderPageImagesHighQuality below returns Rgba32, so
        /// the two results carry different pixel types.
        /// </summary>
        List<SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgb24>> RenderPageImages(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            int? width,
            int? height,
            vjrtwt flags,
            int dpi,
            bool grayscale
        );

        List<SixLabors.ImageSharp.Image<
            SixLabors.ImageSharp.PixelFormats.Rgba32
        >
        > RenderPageImagesHighQuality(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            int? width,
            int? height,
            vjrtwt flags,
            int dpi,
            bool grayscale
        );


        void SetMetadata(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string key, string value);

        void SetMetadataDict(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            Dictionary<string, string> metadata
        );

        /// <summary>
        /// Uses the vjrtzy type that GetPageRotation returns, not PageRotationStep.
        /// </summary>
        void SetPageRotation(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            IEnumerable<int> pageIndices,
            vjrtzy rotation
        );

        /// <summary>
        /// Takes a replacement string and a drawRectangles flag. RedactRegions below takes
        /// RectangleF regions with the same flag.
        /// </summary>
        void RedactText(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            string text,
            bool caseSensitive,
            bool wholeWords,
            string replacement,
            bool drawRectangles
        );

        void RedactRegions(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            IEnumerable<EvtaLiaware.Drawing.RectangleF> regions,
            bool drawRectangles
        );

        /// <summary>
        /// Takes any number of page indices and returns an int.
        /// </summary>
        int RemovePages(EvtaLiaware.Abstractions.Pdf.IDocumentId document, IEnumerable<int> pageIndices);

        void RemoveSignatures(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        /// <summary>
        /// Takes a vjrtzu font with a float size, whereas the first DrawText overload takes a
        /// double size.
        /// </summary>
        void ReplaceText(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            string oldText,
            string newText,
            vjrtzu font,
            float fontSize
        );

        void RemoveAttachment(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int index);

        /// <summary>
        /// Addresses the annotation by page index and annotation index, and returns an int.
        /// </summary>
        int RemoveAnnotation(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex, int annotationIndex);

        void RemoveBookmark(EvtaLiaware.Abstractions.Pdf.IDocumentId document, vjruab bookmark);
        /// <summary>
        /// Takes a concrete List of bookmarks, whereas RemoveBookmark takes a single one.
        /// </summary>
        void RemoveBookmarks(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            List<vjruab> bookmarks
        );

        void RemoveFormField(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjrtwj field
        );

        void RemoveFormFieldAnnotation(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjrtwj field,
            vjrtwl annotation
        );

        void RemoveImageObject(EvtaLiaware.Abstractions.Pdf.IDocumentId document, vjrtuu imageObject);

        void RemovePathObject(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Abstractions.Pdf.IDocumentPathObject pathObject
        );

        void RemoveStructTree(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        void RemoveTextObject(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Abstractions.Pdf.IDocumentTextObject textObject
        );

        void ResizePage(EvtaLiaware.Abstractions.Pdf.IDocumentId document, int pageIndex, double width, double height);

        /// <summary>
        /// Reads data from a ReadOnlySpan&lt;byte&gt; and returns an int.
        /// </summary>
        int SetAttachmentData(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int index,
            ReadOnlySpan<byte> data
        );

        void SetFormFieldValue(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjrtwj field,
            string value
        );

        /// <summary>
        /// overwrite defaults to false.
        /// </summary>
        void SetFormFont(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string fontName, byte[] fontData, bool overwrite = false);
      
        void DisableFormFontFallback(EvtaLiaware.Abstractions.Pdf.IDocumentId document);

        /// <summary>
        /// The owner password comes before the user password here, the reverse of OpenDocument.
        /// This is the only Set method here that returns a handle. encryptionAlgorithm defaults to
        /// 0 and encryptMetadata to true.
        /// </summary>
        EvtaLiaware.Abstractions.Pdf.IDocumentId SetPermissions(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjrtwu permissions,
            string ownerPassword,
            string userPassword,
            int encryptionAlgorithm = 0,
            bool encryptMetadata = true
        );

        void StampBackgroundWatermark(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Drawing.AnyBitmap image
        );

        /// <summary>
        /// text defaults to null, so the image alone may be passed.
        /// </summary>
        void StampFooterWatermark(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Drawing.AnyBitmap image,
            string text = null
        );

        /// <summary>
        /// Takes move and scale amounts for x and y as doubles.
        /// </summary>
        void TransformPage(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            double moveX,
            double moveY,
            double scaleX,
            double scaleY
        );

        void UpdateFormField(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjrtwj field
        );

        void UpdateFormFieldAnnotation(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            vjrtwj field,
            vjrtwl annotation
        );

        void UpdateImageObject(EvtaLiaware.Abstractions.Pdf.IDocumentId document, vjrtuu imageObject);

        void UpdatePathObject(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Abstractions.Pdf.IDocumentPathObject pathObject
        );

        void UpdateTextObject(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Abstractions.Pdf.IDocumentTextObject textObject
        );

        /// <summary>
        /// Looks up a font by uint index, unlike the int page indices elsewhere.
        /// </summary>
        vjrtzu GetFontInfoAt(EvtaLiaware.Abstractions.Pdf.IDocumentId document, uint fontIndex);
        vjrtzu AddFont(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string fontName);
        /// <summary>
        /// Two AddFont overloads take either a font name or font bytes, and both return vjrtzu.
        /// </summary>
        vjrtzu
            AddFont(EvtaLiaware.Abstractions.Pdf.IDocumentId document, byte[] fontData);
        /// <summary>
        /// Returns a bool and takes font bytes with a vjrtzt type for the font at the given uint
        /// index.
        /// </summary>
        bool EmbedFont(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            uint fontIndex,
            byte[] fontData,
            vjrtzt fontType
        );

        uint RemoveFont(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string fontName);

        uint ReplaceFont(EvtaLiaware.Abstractions.Pdf.IDocumentId document, uint fontIndex, string fontName);

        /// <summary>
        /// Byte-based overload, with fontType defaulting to vjrtzt.hqlkwi. The other overload takes
        /// a font name.
        /// </summary>
        uint ReplaceFont(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            uint fontIndex,
            byte[] fontData,
            vjrtzt fontType = vjrtzt.hqlkwi
        );

        void UnEmbedFont(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            EvtaLiaware.Abstractions.Pdf.IDocumentFontObject fontObject
        );

        /// <summary>
        /// Returns the same vjrtzv type as GetFontInfo.
        /// </summary>
        vjrtzv FindFonts(EvtaLiaware.Abstractions.Pdf.IDocumentId document, string fontName);

        string AddFontIntoPageResources(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            vjrtzu font
        );

        /// <summary>
        /// Takes the signing date as three ints and image placement as five ints. It returns a byte
        /// array plus four values through out parameters: byte range start and length, a digest
        /// array, and a contents offset.
        /// </summary>
        byte[] GetDataToSign(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            int pageIndex,
            SignaturePermissions permissions,
            string signerName,
            string reason,
            string location,
            string contactInformation,
            string subFilter,
            string fieldName,
            int signatureSize,
            byte[] certificateData,
            byte[] imageData,
            int imagePageIndex,
            int imageX,
            int imageY,
            int imageWidth,
            int imageHeight,
            int signingYear,
            int signingMonth,
            int signingDay,
            out int byteRangeStart,
            out int byteRangeLength,
            out byte[] digest,
            out int contentsOffset
        );
    }

    #endregion Pdf
}
