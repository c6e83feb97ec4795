/*
 * Unpacks packed resource streams and declares the internal contracts, enumerations and constants
 * used by the OCR and PDF layers. ResourceUnpacker is the only class with logic. It reads a flag
 * prefix, unmasks a header that carries an AES IV and key, then decrypts, decompresses or copies
 * the remaining payload into a MemoryStream rewound to its start. The rest is declarations:
 * assembly-information and deployment contracts, a broad PDF document model whose operations
 * mostly take an IPdfDocumentId handle, and the option enums those operations accept.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Security.Cryptography;
using IronOcr;
using EvtaLiaware;
using EvtaLiaware.Drawing;
using EvtaLiaware.Logger;
using RectangleF = SixLabors.ImageSharp.RectangleF;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Stateless helper with only static methods, so no instance is needed and each call works only
    /// on the streams passed to it.
    /// </summary>
    internal class ResourceUnpacker
    {
        /// <summary>
        /// Reads one packed record from the current position of input. The layout is a Boolean
        /// encrypted flag, a Boolean compressed flag, a little-endian UInt16 header length, that
        /// many header bytes, a 4-byte mask, and then the payload up to the end of the stream.
        /// Input is read forward and never rewound, so the caller must position it at the start of
        /// the record. Every successful return is a new MemoryStream at position 0.
        /// </summary>
        public static MemoryStream Unpack (Stream input)
        {
            // Walks the header bytes during unmasking, from 0 up to headerLength - 1.
            var index = default(Int32);
            // Assigned only when the payload is both encrypted and compressed; it then replaces
            // output.
            MemoryStream decompressed = default;
            var reader = new BinaryReader(input);
            // The Aes instance is configured from the header on every call, even when the payload
            // is not encrypted.
            var aes = Aes.Create();
            var isEncrypted = reader.ReadBoolean();
            var isCompressed = reader.ReadBoolean();
            // A UInt16 caps the header at 65535 bytes, and the widening cast to Int32 keeps the
            // length non-negative.
            var headerLength = (Int32)reader.ReadUInt16();
            var header = new Byte[headerLength];
            reader.Read(header, 0, headerLength);
            var mask = new Byte[4];
            reader.Read(mask, 0, 4);
            // Each header byte is XORed with the mask byte at its index mod 4, cycling through the
            // four mask bytes. For example, header byte 6 uses mask[2] and byte 7 uses mask[3].
            // XOR is its own inverse, so the same loop would also re-mask.
            while (index < headerLength)
            {
                header[index] = (Byte)(header[index] ^ mask[index % 4]);
                index++;
            }
            // Passing false for writable makes this view of the unmasked header read-only.
            var headerReader = new BinaryReader(new MemoryStream(header, false));
            // The leading length-prefixed string and the Boolean are consumed only to reach the IV
            // length byte; their values are not used here.
            headerReader.ReadString();
            headerReader.ReadBoolean();
            // The IV and the key are each stored as a one-byte length followed by that many bytes,
            // so neither can exceed 255 bytes.
            var ivLength = (Int32)headerReader.ReadByte();
            var iv = new Byte[ivLength];
            headerReader.Read(iv, 0, ivLength);
            // The Aes setters throw CryptographicException for lengths the algorithm rejects: the
            // IV must be 16 bytes and the key 16, 24 or 32. These assignments run before
            // isEncrypted is checked, so even plain payloads need a valid IV and key in their
            // header.
            aes.IV = iv;
            var keyLength = (Int32)headerReader.ReadByte();
            var key = new Byte[keyLength];
            headerReader.Read(key, 0, keyLength);
            aes.Key = key;
            var output = new MemoryStream();
            // The two flags give four cases. Encrypted and compressed decrypts and then
            // decompresses. Encrypted alone only decrypts. Compressed alone decompresses straight
            // from input. Neither copies the bytes unchanged.
            if (isEncrypted)
            {
                // The decryptor treats the rest of input as ciphertext. Disposing the CryptoStream
                // at the end of the using block also closes input, so the caller cannot keep
                // reading it afterwards.
                using (var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    CopyStream(cryptoStream, output);
                }
                if (isCompressed)
                {
                    // After writing, the decrypted buffer's position is at its end. Rewinding lets
                    // rdlfrq.ifhtnd start from the first byte rather than from the end.
                    output.Position = 0L;
                    decompressed = new MemoryStream();
                    rdlfrq.ifhtnd(output, decompressed);
                    // The decompressed stream takes output's place, so the final rewind and return
                    // apply to it, and the decrypted intermediate buffer is dropped.
                    output = decompressed;
                }
            }
            else if (isCompressed)
            {
                // Here rdlfrq.ifhtnd reads directly from input, starting just after the mask
                // bytes.
                rdlfrq.ifhtnd(input, output);
            }
            else
            {
                CopyStream(input, output);
            }
            // Every branch leaves output positioned at its end after writing, so rewinding lets
            // the caller read the resource straight away.
            output.Position = 0L;
            return output;
        }

        /// <summary>
        /// Copies source to destination in chunks of up to 4096 bytes, starting at each stream's
        /// current position. Neither stream is rewound, flushed or disposed.
        /// </summary>
        private static void CopyStream (Stream source, Stream destination)
        {
            var buffer = new Byte[4096];
            while (true)
            {
                var count = source.Read(buffer, 0, (Int32)buffer.Length);
                // Stream.Read returns 0 at end of stream, which ends the copy; a short positive
                // count is written and the loop continues. For a 10000-byte source the writes are
                // 4096, 4096 and 1808 bytes, and then Read returns 0.
                if (count <= 0)
                {
                    return;
                }
                destination.Write(buffer, 0, count);
            }
        }
    }

    /// <summary>
    /// Package name and version strings held as compile-time constants.
    /// </summary>
    internal static class ComputerVisionPackageInfo
    {
        public const string PackageName = "IronOcr.ComputerVision";
        public const string MinimumVersion = "2022.11.10820";
        public const string CurrentVersion = "2023.9.19098";
    }

    /// <summary>
    /// Read-only description of one assembly. The version, product and configuration are exposed as
    /// plain strings rather than parsed types.
    /// </summary>
    internal interface IAssemblyInfo
    {
        Assembly Assembly { get; }
        DateTime BuildDate { get; }
        string Name { get; }
        string Version { get; }
        string Product { get; }
        string Configuration { get; }
    }

    /// <summary>
    /// Gives the version in two forms, text and System.Version, so code that compares versions can
    /// use GetVersion instead of parsing the string.
    /// </summary>
    internal interface IVersionProvider
    {
        string GetName ();
        string GetVersionString ();
        Version GetVersion ();
    }

    /// <summary>
    /// Hidden from IntelliSense by EditorBrowsableState.Never. Pairs an assembly and a name with
    /// two path values and a deployed flag; Deploy and Cleanup are its only methods.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal interface IDeployment
    {
        string ActualPath { get; }
        Assembly Assembly { get; }
        bool IsDeployed { get; }
        string Name { get; }
        string Path { get; }
        void Cleanup ();
        void Deploy ();
    }

    /// <summary>
    /// Exposes its deployments as a mutable List. The force flag is passed on each Deploy call
    /// rather than stored.
    /// </summary>
    internal interface IDeploymentCollection
    {
        List<IDeployment> Deployments { get; }
        void Deploy (bool force);
    }

    /// <summary>
    /// Yields any number of deployments for one path and assembly. As an IEnumerable the result may
    /// be lazy, so materialise it if it must be enumerated more than once.
    /// </summary>
    internal interface IDeploymentFactory
    {
        IEnumerable<IDeployment> CreateDeployments(string path,Assembly assembly);
    }

    /// <summary>
    /// Default is 0, so default(LookupMode) and an unset field both read as Default.
    /// </summary>
    internal enum LookupMode
    {
        Default = 0,
        Fallback = 1,
    }

    /// <summary>
    /// Resolves a name either against an assembly or against a directory; only the directory route
    /// takes a LookupMode.
    /// </summary>
    internal interface IPathResolver
    {
        string ResolveFromAssembly (string name, Assembly assembly);
        string ResolveFromDirectory (string name, string directory, LookupMode mode);
    }

    /// <summary>
    /// Members have explicit, non-sequential values, and Overlay is the default blend for DrawImage
    /// and DrawImages below. default(ImageBlendMode) is 0, which names no member.
    /// </summary>
    internal enum ImageBlendMode
    {
        Underlay = 139273,
        Overlay = 2498570,
    }

    /// <summary>
    /// Selects which layer AddLayersFromAnotherPdf works with.
    /// </summary>
    internal enum LayerMode
    {
        Background = 0,
        Foreground = 1,
    }

    /// <summary>
    /// Four settable margins as doubles; the interface states no unit.
    /// </summary>
    internal interface IMargins
    {
        double MarginTop { get; set; }
        double MarginBottom { get; set; }
        double MarginLeft { get; set; }
        double MarginRight { get; set; }
    }

    /// <summary>
    /// Hidden from designers and IntelliSense. Because it extends IMargins, one settings object
    /// carries the margins, the first page number, and the header and footer text.
    /// AddTextHeadersAndFooters takes it together with the page indexes to apply.
    /// </summary>
    [Bindable(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal interface IHeaderFooterSettings:
      IMargins
    {
        int FirstPageNumber { get; set; }
        ITextHeaderFooter Header { get; set; }
        ITextHeaderFooter Footer { get; set; }
    }

    /// <summary>
    /// Describes one header or footer: three text slots plus font and divider styling.
    /// ICloneable.Clone returns object, so callers must cast a copy back to ITextHeaderFooter.
    /// </summary>
    [Bindable(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal interface ITextHeaderFooter:
        ICloneable
    {
        string CenterText { get; set; }
        bool DrawDividerLine { get; set; }
        Color DividerLineColor { get; set; }
        FontTypes Font { get; set; }
        double FontSize { get; set; }
        string LeftText { get; set; }
        string RightText { get; set; }
    }

    /// <summary>
    /// Passed to AddSignature; members run from 0 to 3.
    /// </summary>
    internal enum SignaturePermission
    {
        NoChanges = 0,
        FormFilling = 1,
        FormFillingAndAnnotations = 2,
        AdditionalSignatures = 3,
    }

    /// <summary>
    /// Read-only record returned by GetPageInfo for a single page index. Its yxpavu member has the
    /// rdlfnt type that GetPageRotation and SetPageRotation also use.
    /// </summary>
    public interface rdlfnl
    {
        int yxpavs { get; }
        double yxpavt { get; }
        rdlfnt yxpavu { get; }
        double yxpavv { get; }
        double yxpavw { get; }
        double yxpavx { get; }
    }

    /// <summary>
    /// Unknown is 0, so an uninitialised value reads as Unknown. Codes 8 to 15 form the Xfa group,
    /// and each except plain Xfa shares a name with an earlier kind.
    /// </summary>
    internal enum FormFieldType
    {
        Unknown = 0,
        PushButton = 1,
        CheckBox = 2,
        RadioButton = 3,
        ComboBox = 4,
        ListBox = 5,
        TextField = 6,
        Signature = 7,
        Xfa = 8,
        XfaCheckBox = 9,
        XfaComboBox = 10,
        XfaImageField = 11,
        XfaListBox = 12,
        XfaPushButton = 13,
        XfaSignature = 14,
        XfaTextField = 15,
    }

    /// <summary>
    /// Carries DocumentId, PageIndex and Index, which match the document, page and field arguments
    /// of the model's per-field methods such as GetFormFieldValue. Value and ReadOnly are settable;
    /// position and size are read-only.
    /// </summary>
    internal interface IFormField
    {
        IPdfDocumentId DocumentId { get; }
        int PageIndex { get; }
        string Name { get; }
        string FullName { get; }
        int Index { get; }
        bool ReadOnly { get; set; }
        FormFieldType Type { get; }
        string Value { get; set; }
        double X { get; }
        double Y { get; }
        double Width { get; }
        double Height { get; }
        void SetFont (FontTypes font, double fontSize);
    }

    /// <summary>
    /// Full is 0, so it is the default value.
    /// </summary>
    internal enum SaveMode
    {
        Full = 0,
        Incremental = 1,
    }

    /// <summary>
    /// Four-member enum, valued 0 to 3, taken by GetPageRotation, SetPageRotation and
    /// rdlfnl.yxpavu.
    /// </summary>
    public enum rdlfnt
    {
        uepprj = 0,
        uepprk = 1,
        uepprl = 2,
        uepprm = 3,
    }

    /// <summary>
    /// Page is the only destination kind and is also the default value 0.
    /// </summary>
    internal enum BookmarkDestinationType
    {
        Page = 0,
    }

    /// <summary>
    /// Node in a bookmark tree. Parent and Children give the vertical links; NextBookmark,
    /// PreviousBookmark and Siblings give the horizontal ones. The insert methods add a new
    /// bookmark beside this one and return it.
    /// </summary>
    [Bindable(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal interface IBookmark
    {
        IBookmarkCollection Children { get; }
        BookmarkDestinationType DestinationType { get; }
        IBookmark NextBookmark { get; }
        IBookmark PreviousBookmark { get; }
        string Id { get; }
        string ParentId { get; }
        Int32 PageIndex { get; set; }
        IBookmark Parent { get; }
        IBookmarkCollection Siblings { get; }
        string Text { get; set; }
        IBookmark InsertBookmarkAfter (string text, Int32 pageIndex);
        IBookmark InsertBookmarkBefore (string text, Int32 pageIndex);
    }

    /// <summary>
    /// Bookmarks under one Parent. It declares GetEnumerator without implementing IEnumerable, yet
    /// foreach still works on it because foreach binds to a public GetEnumerator by pattern.
    /// </summary>
    internal interface IBookmarkCollection
    {
        Int32 Count { get; }
        IBookmark FirstBookmark { get; }
        IBookmark LastBookmark { get; }
        IBookmark Parent { get; }
        IBookmark AddBookmarkAtStart (string text, Int32 pageIndex);
        IBookmark AddBookmarkAtEnd (string text, Int32 pageIndex);
        List<IBookmark> GetAllBookmarks ();
        IBookmark GetNextBookmark (IBookmark bookmark);
        IBookmark GetPreviousBookmark (IBookmark bookmark);
        IEnumerator<IBookmark> GetEnumerator();
        IBookmark InsertBookmarkAfter(string text,Int32 pageIndex,IBookmark bookmark);
        IBookmark InsertBookmarkBefore(string text,Int32 pageIndex,IBookmark bookmark);
        void RemoveBookmark (IBookmark bookmark);
        void RemoveBookmarkAt (Int32 index);
    }

    /// <summary>
    /// AnnotationIndex and DocumentId are settable, while page and geometry are read-only integers.
    /// AddTextAnnotation and EditTextAnnotation both take this interface.
    /// </summary>
    internal interface ITextAnnotation
    {
        int AnnotationIndex { get; set; }
        IPdfDocumentId DocumentId { get; set; }
        int PageIndex { get; }
        int X { get; }
        int Y { get; }
        int Width { get; }
        int Height { get; }
        string Title { get; set; }
        string Contents { get; set; }
    }

    /// <summary>
    /// Name and version string of the native PDF model package, as compile-time constants.
    /// </summary>
    internal static class PdfModelPackageInfo
    {
        public const string PackageName = "EvtaLiaware.Native.PdfModel";
        public const string Version = "2023.9.17760-ci";
    }

    /// <summary>
    /// Bit flags combined with |. Each member is a distinct power of two, and 64 is unused.
    /// ReverseByteOrder (16) and ConvertFillToStroke (32) are listed last but fall between
    /// Grayscale and DebugInfo in value. For example, Annotations | Grayscale is 1 + 8 = 9.
    /// </summary>
    [Flags]
    internal enum RenderFlags
    {
        None = 0,
        Annotations = 1,
        LcdText = 2,
        NoNativeText = 4,
        Grayscale = 8,
        DebugInfo = 128,
        NoCatch = 256,
        LimitedImageCache = 512,
        ForceHalftone = 1024,
        Printing = 2048,
        NoSmoothText = 4096,
        NoSmoothImage = 8192,
        NoSmoothPath = 16384,
        ReverseByteOrder = 16,
        ConvertFillToStroke = 32,
    }

    /// <summary>
    /// Both named extremes are negative masks. AllowAll (-4) sets every bit from 4 upward, so it
    /// contains each single permission. NoneAllowed (-3904) has all eight permission bits (4, 8,
    /// 16, 32, 256, 512, 1024, 2048) clear. So NoneAllowed | Print | CopyContent = -3904 + 4 + 16 =
    /// -3884, and AllowAll &amp; ~Print = -8.
    /// </summary>
    [Flags]
    internal enum PdfPermissions
    {
        NoneAllowed = -3904,
        ExtractForAccessibility = 512,
        EditAnnotations = 32,
        AssembleDocument = 1024,
        CopyContent = 16,
        FillForms = 256,
        PrintHighQuality = 2048,
        EditContent = 8,
        Print = 4,
        AllowAll = -4,
    }

    /// <summary>
    /// FlattenPages returns a list of these. Fail is 0, so an unset value reads as Fail.
    /// </summary>
    internal enum FlattenResult
    {
        Fail = 0,
        Success = 1,
        NothingToDo = 2,
    }

    internal enum FlattenMode
    {
        NormalDisplay = 0,
        Print = 1,
    }

    /// <summary>
    /// Chosen per call by GetRawPageImages and GetPageImages.
    /// </summary>
    internal enum ImageExtractionMode
    {
        Rendered = 0,
        Original = 1,
    }

    /// <summary>
    /// Bits combine with |; for example, Incremental | RemoveSecurity is 1 + 4 = 5.
    /// </summary>
    [Flags]
    internal enum SaveFlags
    {
        None = 0,
        Incremental = 1,
        NoIncremental = 2,
        RemoveSecurity = 4,
    }

    /// <summary>
    /// Eight render modes numbered 0 through 7.
    /// </summary>
    [Flags]
    internal enum TextRenderMode
    {
        Fill = 0,
        Stroke = 1,
        FillStroke = 2,
        Invisible = 3,
        FillClip = 4,
        StrokeClip = 5,
        FillStrokeClip = 6,
        Clip = 7,
    }

    /// <summary>
    /// Hidden from designers and IntelliSense. Documents are reached through IPdfDocumentId
    /// handles. OpenDocument, CopyPages, Merge and SetPermissions return a handle, and most other
    /// members take one as their first argument. Page, field, annotation, attachment and revision
    /// positions are passed as int indexes.
    /// </summary>
    [Bindable(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal interface IPdfDocumentModel
    {
        int AddAttachment (IPdfDocumentId documentId, string name);
        void AddBookmark (IPdfDocumentId documentId, string text, string parentId, string previousId, int pageIndex);
        /// <summary>
        /// Width and height default to 100 and 20 when omitted.
        /// </summary>
        void AddLinkAnnotation (IPdfDocumentId documentId, string text, string url, int pageIndex, int x, int y, int width = 100, int height = 20);
        int AddSignature (IPdfDocumentId documentId, rdlfnh signature, int pageIndex, SignaturePermission permission);
        void AddSignatureImage (IPdfDocumentId documentId, AnyBitmap image, int pageIndex, int signatureIndex, double x, double y, double width, double height);
        int AddTextAnnotation (IPdfDocumentId documentId, ITextAnnotation annotation);
        void AddTextHeadersAndFooters(IPdfDocumentId documentId, IHeaderFooterSettings settings, IEnumerable<int> pageIndexes, string title, string url, string fileName);
        void AddLayersFromAnotherPdf(IPdfDocumentId documentId, LayerMode mode, IEnumerable<int> pageIndexes, IPdfDocumentId otherDocumentId, int otherPageIndex = 0);
        int CloseDocument (IPdfDocumentId documentId);
        void CompressImages (IPdfDocumentId documentId, int quality, bool scaleToVisibleSize);
        void ConvertToPdfA (IPdfDocumentId documentId, byte[] iccProfile);
        void ConvertToPdfUA (IPdfDocumentId documentId);
        IPdfDocumentId CopyPages (IPdfDocumentId documentId, IEnumerable<int> pageIndexes);
        void DrawImage (IPdfDocumentId documentId, AnyBitmap image, int pageIndex, double x, double y, double width, double height, ImageBlendMode mode = ImageBlendMode.Overlay);
        void DrawImages (IPdfDocumentId documentId, AnyBitmap image, List<int> pageIndexes, List<double> xs, List<double> ys, List<double> widths, List<double> heights, ImageBlendMode mode = ImageBlendMode.Overlay);
        void DrawText (IPdfDocumentId documentId, string text, string fontName, double fontSize, int pageIndex, double x, double y, Color color, double rotation, double opacity);
        void EditTextAnnotation (IPdfDocumentId documentId, ITextAnnotation annotation);
        List<FlattenResult> FlattenPages (IPdfDocumentId documentId, IEnumerable<int> pageIndexes, FlattenMode mode);
        int GetAnnotationCount (IPdfDocumentId documentId, int pageIndex);
        int GetAttachmentCount (IPdfDocumentId documentId);
        byte[] GetAttachmentData (IPdfDocumentId documentId, int index);
        string GetAttachmentName (IPdfDocumentId documentId, int index);
        List<rdlfom> GetBookmarks (IPdfDocumentId documentId);
        byte[] GetBytes (IPdfDocumentId documentId, bool incremental);
        byte[] GetBytes (IPdfDocumentId documentId, bool incremental, List<rdlfnh> signatures);
        byte[] GetBytes (IPdfDocumentId documentId, bool incremental, bool removeSecurity, bool compress, List<rdlfnh> signatures);
        string[] GetComboBoxFieldOptions(IPdfDocumentId documentId,int pageIndex,int fieldIndex);
        int GetComboBoxSelectedIndex (IPdfDocumentId documentId, int pageIndex, int fieldIndex);
        List<string> GetFontInfo (IPdfDocumentId documentId);
        List<IFormField> GetFormFields (IPdfDocumentId documentId);
        bool GetFormFieldIsReadOnly(IPdfDocumentId documentId,int pageIndex, int fieldIndex);
        string GetFormFieldValue (IPdfDocumentId documentId, int pageIndex, int fieldIndex);
        string GetMetadata (IPdfDocumentId documentId, string key);
        Dictionary<string,string> GetMetadataDict (IPdfDocumentId documentId);
        List<string> GetMetadataKeys (IPdfDocumentId documentId);
        int GetPageCount (IPdfDocumentId documentId);
        string GetPageText (IPdfDocumentId documentId, IEnumerable<int> pageIndexes);
        /// <summary>
        /// With only a handle and page indexes, C# picks the two-parameter overload above, because
        /// it matches without filling in the optional preserveLayout. This overload is chosen only
        /// when preserveLayout is passed explicitly.
        /// </summary>
        string GetPageText (IPdfDocumentId documentId, IEnumerable<int> pageIndexes, bool preserveLayout = true);
        /// <summary>
        /// Returns raw image bytes, while GetPageImages returns AnyBitmap values. Both report each
        /// image's bounds through an out list.
        /// </summary>
        List<byte[]> GetRawPageImages (IPdfDocumentId documentId, IEnumerable<int> pageIndexes, ImageExtractionMode mode, out List<RectangleF> bounds);
        int GetRevisionCount (IPdfDocumentId documentId);
        byte[] GetRevision (IPdfDocumentId documentId, int revisionIndex);
        List<AnyBitmap> GetPageImages (IPdfDocumentId documentId, IEnumerable<int> pageIndexes, ImageExtractionMode mode, out List<RectangleF> bounds, out List<int> imagePageIndexes);
        List<rdlfnm> GetPageInfo (IPdfDocumentId documentId);
        rdlfnl GetPageInfo (IPdfDocumentId documentId, int pageIndex);
        rdlfnt GetPageRotation (IPdfDocumentId documentId, int pageIndex);
        void GetPaperSizePreset (string paperSize, out double width, out double height);
        int[] GetSignatureByteRange (IPdfDocumentId documentId, int signatureIndex);
        int GetSignatureCount (IPdfDocumentId documentId);
        ITextAnnotation GetTextAnnotation (IPdfDocumentId documentId, int pageIndex, int annotationIndex);
        List<rdlfnk> GetVerifiedSignatures (IPdfDocumentId documentId, byte[] pdfBytes);
        /// <summary>
        /// The four values are ref, not out, so the caller must assign them before the call. Their
        /// order is left, bottom, right, top.
        /// </summary>
        void GetPageBounds (IPdfDocumentId documentId, int pageIndex, ref double left, ref double bottom, ref double right, ref double top);
        PdfPermissions GetPermissions (IPdfDocumentId documentId);
        int IncrementReference (IPdfDocumentId documentId);
        void InsertPdf (IPdfDocumentId documentId, IPdfDocumentId otherDocumentId, int insertAtPageIndex = 0);
        IPdfDocumentId Merge (IEnumerable<IPdfDocumentId> documentIds);
        void MergePageObjectsAppend (IPdfDocumentId documentId, int pageIndex, IPdfDocumentId otherDocumentId, int otherPageIndex, bool overlay);
        /// <summary>
        /// Six OpenDocument overloads cover Stream, byte[] and file path sources, each with and
        /// without trackChanges.
        /// </summary>
        IPdfDocumentId OpenDocument (Stream stream, string userPassword, string ownerPassword);
        IPdfDocumentId OpenDocument (Stream stream, string userPassword, string ownerPassword, bool trackChanges);
        IPdfDocumentId OpenDocument (byte[] bytes, string userPassword, string ownerPassword);
        IPdfDocumentId OpenDocument (byte[] bytes, string userPassword, string ownerPassword, bool trackChanges);
        IPdfDocumentId OpenDocument (string path, string userPassword, string ownerPassword);
        IPdfDocumentId OpenDocumentFromJobResult(int jobId,string userPassword,string ownerPassword);
        IPdfDocumentId OpenDocumentFromJobResultWithoutForms(int jobId,string userPassword);
        IPdfDocumentId OpenDocument (string path, string userPassword, string ownerPassword, bool trackChanges);
        void RemoveMetadataKey (IPdfDocumentId documentId, string key);
        void RemovePasswordsAndEncryption (IPdfDocumentId documentId);
        /// <summary>
        /// Width and height are nullable, so either can be left unset, while flags and dpi are
        /// always passed.
        /// </summary>
        List<byte[]> RenderPageImages (IPdfDocumentId documentId, IEnumerable<int> pageIndexes, int? width, int? height, RenderFlags flags, int dpi);
        void SetMetadata (IPdfDocumentId documentId, string key, string value);
        void SetMetadataDict (IPdfDocumentId documentId, Dictionary<string,string> metadata);
        void SetPageRotation (IPdfDocumentId documentId, IEnumerable<int> pageIndexes, rdlfnt rotation);
        int RemovePages (IPdfDocumentId documentId, IEnumerable<int> pageIndexes);
        void RemoveSignatures (IPdfDocumentId documentId);
        void ReplaceText (IPdfDocumentId documentId, int pageIndex, string oldText, string newText);
        void RemoveAttachment (IPdfDocumentId documentId, int index);
        int RemoveAnnotation (IPdfDocumentId documentId, int pageIndex, int annotationIndex);
        void RemoveBookmark (IPdfDocumentId documentId, IBookmark bookmark);
        void RemoveBookmarks (IPdfDocumentId documentId, List<IBookmark> bookmarks);
        string RenameFormField (IPdfDocumentId documentId, string currentName, string newName);
        void ResizePage (IPdfDocumentId documentId, int pageIndex, double width, double height);
        int SetAttachmentData (IPdfDocumentId documentId, int index, byte[] data);
        void SetFormFieldValue (IPdfDocumentId documentId, int pageIndex, int fieldIndex, string value);
        void SetFormFieldIsReadOnly(IPdfDocumentId documentId,int pageIndex,int fieldIndex,bool isReadOnly);
        /// <summary>
        /// Unlike most mutators here, this returns an IPdfDocumentId instead of void.
        /// </summary>
        IPdfDocumentId SetPermissions (IPdfDocumentId documentId, PdfPermissions permissions, string ownerPassword, string userPassword);
        void StampBackgroundWatermark (IPdfDocumentId documentId, AnyBitmap image);
        void StampFooterWatermark (IPdfDocumentId documentId, AnyBitmap image);
        void SetTextFieldFont (IPdfDocumentId documentId, string fieldName, FontTypes font, double fontSize);
    }

    internal interface ISecuredDocument
    {
        string Password { get; set; }
    }

    /// <summary>
    /// Sign maps an rdlfot value and data bytes to signature bytes, and GetMaxSignatureLength
    /// returns an Int32 length.
    /// </summary>
    internal interface ISigner
    {
        Byte[] Sign (rdlfot algorithm, Byte[] data);
        Int32 GetMaxSignatureLength ();
    }

    /// <summary>
    /// None is 0, so it is the default value.
    /// </summary>
    internal enum ScaleMode
    {
        None = 0,
        Fit = 1,
        Fill = 2,
        Stretch = 3,
    }

    /// <summary>
    /// Nineteen members, numbered contiguously from 0 to 18.
    /// </summary>
    public enum rdlfpj
    {
        vbxdqp = 0,
        vbxdqq = 1,
        vbxdqr = 2,
        vbxdqs = 3,
        vbxdqt = 4,
        vbxdqu = 5,
        vbxdqv = 6,
        vbxdqw = 7,
        vbxdqx = 8,
        vbxdqy = 9,
        vbxdqz = 10,
        vbxdra = 11,
        vbxdrb = 12,
        vbxdrc = 13,
        vbxdrd = 14,
        vbxdre = 15,
        vbxdrf = 16,
        vbxdrg = 17,
        vbxdrh = 18,
    }

    internal enum VerticalAlignment
    {
        Top = 0,
        Middle = 1,
        Bottom = 2,
        Baseline = 3,
    }

    /// <summary>
    /// Inside Iron.Ocr.Extensions this name resolves to this enum even if System.IO.Compression is
    /// imported at file level, because namespace members take precedence over using directives.
    /// </summary>
    internal enum CompressionLevel
    {
        None = 0,
        Fastest = 1,
        Low = 2,
        Medium = 3,
        High = 4,
    }

    /// <summary>
    /// Custom is 0 and is the default. GetPaperSizePreset takes a paper size as a string rather
    /// than this enum.
    /// </summary>
    internal enum PaperSize
    {
        Custom = 0,
        Letter = 1,
        Legal = 2,
        Tabloid = 3,
        Ledger = 4,
        A0 = 5,
        A1 = 6,
        A2 = 7,
        A3 = 8,
        A4 = 9,
        A5 = 10,
        A6 = 11,
        B4 = 12,
        B5 = 13,
        Executive = 14,
    }

    /// <summary>
    /// Values start at 1, so default(rdlfpn), which is 0, names no member.
    /// </summary>
    public enum rdlfpn
    {
        qrqlwp = 1,
        qrqlwq = 2,
    }

    /// <summary>
    /// Values start at 1, so a zero value names no member.
    /// </summary>
    public enum rdlfpo
    {
        ecdmqx = 1,
        ecdmqy = 2,
        ecdmqz = 3,
    }

    internal enum HorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }

    internal enum WordWrapMode
    {
        None = 0,
        Word = 1,
        Character = 2,
    }

    internal enum ColorMode
    {
        Color = 0,
        Grayscale = 1,
        Monochrome = 2,
    }

    /// <summary>
    /// Extends IDisposable. BeginScope returns an IDisposable, which fits a using block, and
    /// IsEnabled takes an rdlfqb level that can be checked before a message is built.
    /// </summary>
    internal interface IScopedLogger : IDisposable
    {
        IDisposable BeginScope (string name);
        bool IsEnabled (rdlfqb level);
        int Depth { get; }
    }
}
