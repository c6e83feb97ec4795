/*
 * Declares the contract and value types for working with PDF documents through one client.
 * IPdfClient is the hub: most of its members take an IPdfDocumentId first, and OpenDocument,
 * OpenDocumentFromJobResult, CopyPages, Merge and SetPermissions return one. Form fields,
 * annotations, bookmarks and fonts are passed back into the client as interface objects, and form
 * objects can carry their own client through IPdfClientObject. NativeRequest and NativeResult are
 * flat structs of numbers and pointer-length pairs, and the enums supply the integer codes for
 * flags, modes and kinds used in those calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using EvtaLiaware;
using EvtaLiaware.Drawing;
using ImageRectangleF = SixLabors.ImageSharp.RectangleF;
using Rgba32Image = SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>;

namespace Iron.Ocr.Extensions;

/// <summary>
/// C# structs default to sequential layout, so field order here is memory order; each nint is 4
/// bytes in a 32-bit process and 8 bytes in a 64-bit one, which changes the struct's size between
/// them.
/// </summary>
internal struct NativeResult
{
	internal uint Code;
	internal int PageCount;
	internal int PageIndex;
	internal int ItemCount;
	/// <summary>
	/// ItemCount gives the count for this pointer, which carries no length of its own.
	/// </summary>
	internal nint Items;
	/// <summary>
	/// Bounds are stored here as Left, Top, Right, Bottom, while IPdfClient.GetPageBounds passes
	/// them as left, bottom, right, top, so keep the two orders apart when copying.
	/// </summary>
	internal double Left;
	internal double Top;
	internal double Right;
	internal double Bottom;
	internal int Flags;
	/// <summary>
	/// Text, Message and ErrorDetails each pair a pointer with a length field; Font sits between
	/// Text and TextLength and has no length.
	/// </summary>
	internal nint Text;
	internal nint Font;
	internal int TextLength;
	internal nint Message;
	internal int MessageLength;
	internal nint ErrorDetails;
	internal int ErrorDetailsLength;
	internal nint Handle;
}

/// <summary>
/// Same sequential-layout rule as NativeResult: nine pointers, from Input to ErrorDetails, are each
/// followed by an int length, and Handle stands alone.
/// </summary>
internal struct NativeRequest
{
	internal uint Code;
	internal int Flags;
	internal nint Handle;
	internal nint Input;
	internal int InputLength;
	/// <summary>
	/// Password and UserPassword are separate pairs, matching OpenDocument, which takes both a user
	/// and an owner password.
	/// </summary>
	internal nint Password;
	internal int PasswordLength;
	internal nint UserPassword;
	internal int UserPasswordLength;
	internal nint Output;
	internal int OutputLength;
	internal nint Language;
	internal int LanguageLength;
	internal nint Config;
	internal int ConfigLength;
	internal nint Metadata;
	internal int MetadataLength;
	internal nint Message;
	internal int MessageLength;
	internal nint ErrorDetails;
	internal int ErrorDetailsLength;
	/// <summary>
	/// PageIndex and PageCount come last here, while NativeResult puts PageCount and then PageIndex
	/// right after Code, so one struct cannot be read through the other's layout.
	/// </summary>
	internal int PageIndex;
	internal int PageCount;
}

/// <summary>
/// Flags here are FormFieldFlags, while IPdfFormFieldAnnotation.Flags are AnnotationFlags; the
/// field exposes its annotations as a get-only list.
/// </summary>
internal interface IPdfFormField : IPdfClientObject, IDocumentObject
{
	List<IPdfFormFieldAnnotation> Annotations { get; }

	List<string> Choices { get; }

	string FullName { get; }

	FormFieldFlags Flags { get; }

	string Name { get; }

	string PartialName { get; }

	int ObjectNumber { get; set; }

	/// <summary>
	/// Value can be set, but DefaultValue is read-only; IPdfClient.SetFormFieldValue is a second
	/// route that also takes the document id.
	/// </summary>
	string Value { get; set; }

	string DefaultValue { get; }

	bool IsReadOnly { get; set; }

	string ToolTip { get; set; }

	FormFieldType Type { get; }

	string Label { get; set; }
}

/// <summary>
/// Page index, position and size as settable doubles; annotations and text fields inherit these
/// members.
/// </summary>
internal interface IPdfFormFieldBounds : IPdfClientObject, IDocumentObject
{
	int PageIndex { get; set; }

	double X { get; set; }

	double Y { get; set; }

	double Width { get; set; }

	double Height { get; set; }
}

/// <summary>
/// Parent is a settable link back to a field, while that field's Annotations list is get-only;
/// these interfaces alone do not tie the two together.
/// </summary>
internal interface IPdfFormFieldAnnotation : IPdfFormFieldBounds, IPdfClientObject, IDocumentObject
{
	List<string> Options { get; }

	string OnAppearance { get; set; }

	AnnotationFlags Flags { get; set; }

	IPdfFormField Parent { get; set; }

	string Value { get; set; }

	string Appearance { get; set; }
}

/// <summary>
/// Combines IPdfForm with the field and bounds members, so one object can be an entry of
/// IPdfFormCollection and also a positioned field.
/// </summary>
internal interface IPdfTextFormField : IPdfForm, IPdfFormField, IPdfClientObject, IDocumentObject, IPdfFormFieldBounds
{
	int MaxLength { get; set; }

	void Reset();

	string GetText(int index = -1);
}

/// <summary>
/// As an IList&lt;IPdfForm&gt;, it supports indexing and LINQ, which the obsolete members' messages
/// point callers to.
/// </summary>
internal interface IPdfFormCollection : IList<IPdfForm>
{
	IPdfForm FindFormField(string name);

	/// <summary>
	/// Obsolete with error set to false, so calls still compile with a warning; the editor
	/// attributes hide the member from designers and IntelliSense.
	/// </summary>
	[Browsable(false)]
	[Bindable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("Please use FindFormField(). Alternatively, you may use LINQ in order to locate a form.", false)]
	IPdfForm GetFieldByName(string name);

	[Browsable(false)]
	[Bindable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("Please use the newer Form API in combination with LINQ to locate a form.", false)]
	IPdfForm FindFieldByPartialName(string name, string partialName);
}

/// <summary>
/// Bits combine with |; ReverseByteOrder (16) and ConvertFillToStroke (32) are listed last but fill
/// the gap between Grayscale (8) and DebugInfo (128). Example: Annotations | Grayscale | Printing =
/// 1 + 8 + 2048 = 2057.
/// </summary>
[Flags]
internal enum RenderFlags : int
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
	ConvertFillToStroke = 32
}

/// <summary>
/// AllPermissions is -4, every bit set except the lowest two. The eight positive members sum to 4 +
/// 8 + 16 + 32 + 256 + 512 + 1024 + 2048 = 3900, and NoPermissions is -4 - 3900 = -3904, which is
/// AllPermissions with exactly those bits cleared. So NoPermissions | Print | CopyContent = -3884.
/// </summary>
[Flags]
internal enum PdfPermissions : int
{
	NoPermissions = -3904,
	ExtractContentForAccessibility = 512,
	ModifyAnnotations = 32,
	AssembleDocument = 1024,
	CopyContent = 16,
	FillForms = 256,
	PrintHighQuality = 2048,
	ModifyContent = 8,
	Print = 4,
	AllPermissions = -4
}

/// <summary>
/// FlattenPages returns a list of these; Fail is 0, so default(FlattenResult) reads as Fail.
/// </summary>
internal enum FlattenResult : int
{
	Fail = 0,
	Success = 1,
	NothingToDo = 2
}

internal enum FlattenMode : int
{
	NormalDisplay = 0,
	Print = 1
}

/// <summary>
/// Mode argument of GetRawPageImages and GetPageImages.
/// </summary>
internal enum ImageFilterMode : int
{
	Unfiltered = 0,
	Filtered = 1
}

/// <summary>
/// Each member is a single bit from 1 to 512, so members combine freely; Print | ReadOnly = 4 + 64
/// = 68.
/// </summary>
[Flags]
internal enum AnnotationFlags : int
{
	None = 0,
	Invisible = 1,
	Hidden = 2,
	Print = 4,
	NoZoom = 8,
	NoRotate = 16,
	NoView = 32,
	ReadOnly = 64,
	Locked = 128,
	ToggleNoView = 256,
	LockedContents = 512
}

/// <summary>
/// Single bits that jump from NoExport (4) to Multiline (4096); Multiline | Password = 4096 + 8192
/// = 12288, and Radio | NoToggleToOff = 32768 + 16384 = 49152.
/// </summary>
[Flags]
internal enum FormFieldFlags : int
{
	None = 0,
	ReadOnly = 1,
	Required = 2,
	NoExport = 4,
	Multiline = 4096,
	Password = 8192,
	NoToggleToOff = 16384,
	Radio = 32768,
	PushButton = 65536,
	Combo = 131072,
	Edit = 262144,
	Sort = 524288,
	FileSelect = 1048576,
	MultiSelect = 2097152,
	DoNotSpellCheck = 4194304,
	DoNotScroll = 8388608,
	Comb = 16777216,
	RichText = 33554432,
	CommitOnSelectionChange = 67108864
}

/// <summary>
/// The values are the consecutive integers 0 to 7, not separate bits, so a field's Type holds one
/// member and is matched by equality.
/// </summary>
[Flags]
internal enum FormFieldType : int
{
	Unknown = 0,
	PushButton = 1,
	CheckBox = 2,
	RadioButton = 3,
	ComboBox = 4,
	ListBox = 5,
	TextField = 6,
	Signature = 7
}

/// <summary>
/// Hidden from designers and IntelliSense. Most operations take the IPdfDocumentId handle returned
/// by an OpenDocument overload or by another call that yields a document.
/// </summary>
[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal interface IPdfClient
{
	int AddAttachment(IPdfDocumentId id, string name);

	void AddBookmark(IPdfDocumentId id, string text, string parentHierarchy, string insertAfterHierarchy, int pageIndex);

	int AddFormField(IPdfDocumentId id, IPdfFormField field);

	int AddFormFieldAnnotation(IPdfDocumentId id, IPdfFormField field, IPdfFormFieldAnnotation annotation);

	/// <summary>
	/// Width and height default to 100 and 20 when omitted; position and size are ints here, unlike
	/// the double coordinates used by DrawImage.
	/// </summary>
	void AddLinkAnnotation(IPdfDocumentId id, string text, string url, int pageIndex, int x, int y, int width = 100, int height = 20);

	int AddSignature(IPdfDocumentId id, IPdfSignature signature, int pageIndex, SignaturePermissions permissions);

	void AddSignatureImage(IPdfDocumentId id, Rgba32Image image, int pageIndex, int signatureIndex, double x, double y, double width, double height);

	int AddTextAnnotation(IPdfDocumentId id, IPdfTextAnnotation annotation);

	void AddTextHeadersAndFooters(IPdfDocumentId id, IPdfTextHeaderFooterOptions options, IEnumerable<int> pageIndices, string title, string url, string fileName);

	/// <summary>
	/// otherPageIndex defaults to 0, and LayerMode chooses Background or Foreground.
	/// </summary>
	void AddLayersFromAnotherPdf(IPdfDocumentId id, LayerMode mode, IEnumerable<int> pageIndices, IPdfDocumentId otherId, int otherPageIndex = 0);

	int CloseDocument(IPdfDocumentId id);

	void CompressImages(IPdfDocumentId id, int quality, bool scaleToVisibleSize, bool highQualitySubsampling);

	void ConvertToPdfA(IPdfDocumentId id, byte[] iccProfile);

	void ConvertToPdfUA(IPdfDocumentId id, int version);

	IPdfDocumentId CopyPages(IPdfDocumentId id, IEnumerable<int> pageIndices);

	/// <summary>
	/// alignment defaults to Center in both DrawImage and DrawImages.
	/// </summary>
	void DrawImage(IPdfDocumentId id, Rgba32Image image, int pageIndex, double x, double y, double width, double height, ImageAlignment alignment = ImageAlignment.Center);

	void DrawImages(IPdfDocumentId id, Rgba32Image image, List<int> pageIndices, List<double> xs, List<double> ys, List<double> widths, List<double> heights, ImageAlignment alignment = ImageAlignment.Center);

	/// <summary>
	/// PointF, RectangleF and Color here come from EvtaLiaware.Drawing; ImageSharp rectangles
	/// appear only under the ImageRectangleF alias.
	/// </summary>
	void DrawLine(IPdfDocumentId id, int pageIndex, PointF start, PointF end, double width, Color color);

	void DrawRectangle(IPdfDocumentId id, int pageIndex, RectangleF rectangle, Color lineColor, Color fillColor, double lineWidth);

	void DrawText(IPdfDocumentId id, string text, IPdfFont font, double fontSize, int pageIndex, double x, double y, Color color, double rotation, double scale);

	void EditTextAnnotation(IPdfDocumentId id, IPdfTextAnnotation annotation);

	void ExtendPageSize(IPdfDocumentId id, int pageIndex, double left, double right, double top, double bottom);

	List<FlattenResult> FlattenPages(IPdfDocumentId id, IEnumerable<int> pageIndices, FlattenMode mode);

	/// <summary>
	/// Takes a raw pointer and whether it points to an array; RenderPageImage is the only member
	/// here that returns a raw nint.
	/// </summary>
	void FreeBytes(nint pointer, bool isArray);

	int GetAnnotationCount(IPdfDocumentId id, int pageIndex);

	List<IPdfAnnotation> GetAnnotations(IPdfDocumentId id, int pageIndex);

	int GetAttachmentCount(IPdfDocumentId id);

	byte[] GetAttachmentData(IPdfDocumentId id, int index);

	string GetAttachmentName(IPdfDocumentId id, int index);

	List<IPdfBookmarkInfo> GetBookmarks(IPdfDocumentId id);

	/// <summary>
	/// removeStructTree and linearize default to false and signatures to null, so GetBytes(id,
	/// false) passes no signatures and both options off.
	/// </summary>
	byte[] GetBytes(IPdfDocumentId id, bool incremental, bool removeStructTree = false, bool linearize = false, List<IPdfSignature> signatures = null);

	IPdfFontCollection GetFontInfo(IPdfDocumentId id);

	IPdfFormFieldCollection GetFormFields(IPdfDocumentId id);

	IDocumentCharCollection GetCharacters(IPdfDocumentId id, int pageIndex);

	IDocumentTextObjectCollection GetTextObjects(IPdfDocumentId id, int pageIndex);

	string GetMetadata(IPdfDocumentId id, string key);

	Dictionary<string, string> GetMetadataDict(IPdfDocumentId id);

	List<string> GetMetadataKeys(IPdfDocumentId id);

	int GetPageCount(IPdfDocumentId id);

	string GetPageText(IPdfDocumentId id, IEnumerable<int> pageIndices);

	/// <summary>
	/// With these two overloads, GetPageText(id, pages) binds to the two-parameter one, because C#
	/// prefers a candidate that needs no omitted optional arguments; preserveLayout takes effect
	/// only when passed explicitly.
	/// </summary>
	string GetPageText(IPdfDocumentId id, IEnumerable<int> pageIndices, bool preserveLayout = true);

	/// <summary>
	/// Bounds use ImageSharp's RectangleF through the ImageRectangleF alias, which keeps them apart
	/// from the EvtaLiaware.Drawing RectangleF used by DrawRectangle and RedactRegions.
	/// </summary>
	List<byte[]> GetRawPageImages(IPdfDocumentId id, IEnumerable<int> pageIndices, ImageFilterMode mode, out List<ImageRectangleF> bounds);

	int GetRevisionCount(IPdfDocumentId id);

	byte[] GetRevision(IPdfDocumentId id, int index);

	/// <summary>
	/// Returns Rgba32 ImageSharp images where GetRawPageImages returns byte arrays, and only this
	/// one also reports imagePageIndices.
	/// </summary>
	List<Rgba32Image> GetPageImages(IPdfDocumentId id, IEnumerable<int> pageIndices, ImageFilterMode mode, out List<ImageRectangleF> bounds, out List<int> imagePageIndices);

	/// <summary>
	/// Overloads differ by arity: without a page index it returns a list of IPdfPageDetails, and
	/// with one it returns a single IPdfPageInfo.
	/// </summary>
	List<IPdfPageDetails> GetPageInfo(IPdfDocumentId id);

	IPdfPageInfo GetPageInfo(IPdfDocumentId id, int pageIndex);

	PageRotation GetPageRotation(IPdfDocumentId id, int pageIndex);

	/// <summary>
	/// Needs no document id; the size comes back through the two out parameters.
	/// </summary>
	void GetPaperSizePreset(string name, out double width, out double height);

	int[] GetSignatureByteRange(IPdfDocumentId id, int index);

	int GetSignatureCount(IPdfDocumentId id);

	IPdfTextAnnotation GetTextAnnotation(IPdfDocumentId id, int pageIndex, int annotationIndex);

	List<IPdfVerifiedSignature> GetVerifiedSignatures(IPdfDocumentId id, byte[] documentBytes);

	/// <summary>
	/// The parameters are ref, not out, so the caller must assign all four variables before the
	/// call.
	/// </summary>
	void GetPageBounds(IPdfDocumentId id, int pageIndex, ref double left, ref double bottom, ref double right, ref double top);

	PdfPermissions GetPermissions(IPdfDocumentId id);

	int IncrementReference(IPdfDocumentId id);

	void InsertPdf(IPdfDocumentId id, IPdfDocumentId other, int pageIndex = 0);

	IPdfDocumentId Merge(IEnumerable<IPdfDocumentId> ids);

	void MergePageObjectsAppend(IPdfDocumentId id, int pageIndex, IPdfDocumentId sourceId, int sourcePageIndex, bool keepSource);

	/// <summary>
	/// Stream, span and path sources share both passwords and default to AutoChangeTracking; the
	/// job-result variants take no tracking mode, and the WithoutForms one also takes no owner
	/// password.
	/// </summary>
	IPdfDocumentId OpenDocument(Stream stream, string userPassword, string ownerPassword, ChangeTrackingMode mode = ChangeTrackingMode.AutoChangeTracking);

	IPdfDocumentId OpenDocument(ReadOnlySpan<byte> data, string userPassword, string ownerPassword, ChangeTrackingMode mode = ChangeTrackingMode.AutoChangeTracking);

	IPdfDocumentId OpenDocumentFromJobResult(int jobId, string userPassword, string ownerPassword);

	IPdfDocumentId OpenDocumentFromJobResultWithoutForms(int jobId, string userPassword);

	IPdfDocumentId OpenDocument(string path, string userPassword, string ownerPassword, ChangeTrackingMode mode = ChangeTrackingMode.AutoChangeTracking);

	void RemoveMetadataKey(IPdfDocumentId id, string key);

	void RemovePasswordsAndEncryption(IPdfDocumentId id);

	/// <summary>
	/// width and height are nullable, so either may be left unset while dpi is always passed; a
	/// separate grayscale bool sits alongside RenderFlags, which has its own Grayscale bit (8).
	/// </summary>
	nint RenderPageImage(IPdfDocumentId id, int pageIndex, int? width, int? height, RenderFlags flags, int dpi, out int imageWidth, out int imageHeight, out int stride, bool grayscale);

	/// <summary>
	/// Same options as RenderPageImage, but returns a list of ImageSharp images instead of a raw
	/// pointer with out dimensions.
	/// </summary>
	List<Rgba32Image> RenderPageImages(IPdfDocumentId id, IEnumerable<int> pageIndices, int? width, int? height, RenderFlags flags, int dpi, bool grayscale);

	void SetMetadata(IPdfDocumentId id, string key, string value);

	void SetMetadataDict(IPdfDocumentId id, Dictionary<string, string> metadata);

	/// <summary>
	/// Takes many pages and one rotation, while GetPageRotation reads a single page.
	/// </summary>
	void SetPageRotation(IPdfDocumentId id, IEnumerable<int> pageIndices, PageRotation rotation);

	void RedactText(IPdfDocumentId id, int pageIndex, string text, bool caseSensitive, bool onlyMatchWholeWords, string replacement, bool drawRectangles);

	void RedactRegions(IPdfDocumentId id, int pageIndex, IEnumerable<RectangleF> regions, bool drawRectangles);

	int RemovePages(IPdfDocumentId id, IEnumerable<int> pageIndices);

	void RemoveSignatures(IPdfDocumentId id);

	void ReplaceText(IPdfDocumentId id, int pageIndex, string oldText, string newText);

	void RemoveAttachment(IPdfDocumentId id, int index);

	int RemoveAnnotation(IPdfDocumentId id, int pageIndex, int annotationIndex);

	void RemoveBookmark(IPdfDocumentId id, IPdfBookmark bookmark);

	void RemoveBookmarks(IPdfDocumentId id, List<IPdfBookmark> bookmarks);

	void RemoveFormField(IPdfDocumentId id, IPdfFormField field);

	void RemoveFormFieldAnnotation(IPdfDocumentId id, IPdfFormField field, IPdfFormFieldAnnotation annotation);

	void RemoveStructTree(IPdfDocumentId id);

	void ResizePage(IPdfDocumentId id, int pageIndex, double width, double height);

	int SetAttachmentData(IPdfDocumentId id, int index, ReadOnlySpan<byte> data);

	void SetFormFieldValue(IPdfDocumentId id, IPdfFormField field, string value);

	/// <summary>
	/// Returns an IPdfDocumentId, unlike SetMetadata and SetPageRotation, which return void.
	/// </summary>
	IPdfDocumentId SetPermissions(IPdfDocumentId id, PdfPermissions permissions, string ownerPassword, string userPassword);

	void StampBackgroundWatermark(IPdfDocumentId id, Rgba32Image image);

	void StampFooterWatermark(IPdfDocumentId id, Rgba32Image image);

	void UpdateFormField(IPdfDocumentId id, IPdfFormField field);

	void UpdateFormFieldAnnotation(IPdfDocumentId id, IPdfFormField field, IPdfFormFieldAnnotation annotation);

	/// <summary>
	/// Font members index with uint rather than int, and RemoveFont, ReplaceFont and UnEmbedFont
	/// return uint as well.
	/// </summary>
	IPdfFont GetFontInfoAt(IPdfDocumentId id, uint index);

	IPdfFont AddFont(IPdfDocumentId id, string fontName);

	IPdfFont AddFont(IPdfDocumentId id, byte[] fontData);

	bool EmbedFont(IPdfDocumentId id, uint index, byte[] fontData, FontType type);

	uint RemoveFont(IPdfDocumentId id, string fontName);

	uint ReplaceFont(IPdfDocumentId id, uint index, string fontName);

	/// <summary>
	/// The byte-array overload defaults FontType to TrueType (5); EmbedFont has no such default.
	/// </summary>
	uint ReplaceFont(IPdfDocumentId id, uint index, byte[] fontData, FontType type = FontType.TrueType);

	uint UnEmbedFont(IPdfDocumentId id, EvtaLiaware.Abstractions.IDocumentFontObject font);

	IPdfFontCollection FindFonts(IPdfDocumentId id, string fontName);

	/// <summary>
	/// fontSize is a float here, while DrawText and IPdfTextHeaderFooter use double; the result is
	/// a string.
	/// </summary>
	string AddFontIntoPageResources(IPdfDocumentId id, int pageIndex, IPdfFont font, float fontSize);
}

/// <summary>
/// Lets an object carry an IPdfClient, and the setter allows it to be assigned after creation.
/// </summary>
internal interface IPdfClientObject : IDocumentObject
{
	IPdfClient PdfClient { get; set; }
}

internal interface IHasName
{
	string Name { get; set; }
}

/// <summary>
/// Hidden from designers; Full is 0 and so is the default value.
/// </summary>
[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal enum SaveMode : int
{
	Full = 0,
	Incremental = 1
}

internal interface IDigestSigner
{
	byte[] Sign(DigestAlgorithm algorithm, byte[] data);

	int GetSignatureSize();
}

/// <summary>
/// The two values are far apart and not consecutive, so casting from another alignment enum such as
/// TextAlignment gives no member; TextAlignment.Center (1) is neither of these.
/// </summary>
internal enum ImageAlignment : int
{
	TopLeft = 139273,
	Center = 2498570
}

/// <summary>
/// Mode argument of IPdfClient.AddLayersFromAnotherPdf.
/// </summary>
internal enum LayerMode : int
{
	Background = 0,
	Foreground = 1
}

internal interface IPdfMargins
{
	double MarginTop { get; set; }

	double MarginBottom { get; set; }

	double MarginLeft { get; set; }

	double MarginRight { get; set; }
}

/// <summary>
/// Margins come from IPdfMargins; Header and Footer share one type, and FirstPageNumber is a plain
/// int.
/// </summary>
[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal interface IPdfTextHeaderFooterOptions : IPdfMargins
{
	int FirstPageNumber { get; set; }

	IPdfTextHeaderFooter Header { get; set; }

	IPdfTextHeaderFooter Footer { get; set; }
}

/// <summary>
/// ICloneable.Clone returns object, so a header copied for use as a footer must be cast back to
/// IPdfTextHeaderFooter.
/// </summary>
[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal interface IPdfTextHeaderFooter : ICloneable
{
	string CenterText { get; set; }

	bool DrawDividerLine { get; set; }

	Color DividerLineColor { get; set; }

	double FontSize { get; set; }

	string LeftText { get; set; }

	string RightText { get; set; }

	IPdfFont Font { get; set; }
}

internal enum TextAlignment : int
{
	Left = 0,
	Center = 1,
	Right = 2
}

/// <summary>
/// Passed to AddSignature; Unrestricted is 0 and so is the default value.
/// </summary>
internal enum SignaturePermissions : int
{
	Unrestricted = 0,
	NoChangesAllowed = 1,
	FormFillingAllowed = 2,
	AnnotationsAndFormFillingAllowed = 3
}

/// <summary>
/// Read-only page data, with PrintWidth and PrintHeight kept as values separate from Width and
/// Height.
/// </summary>
internal interface IPdfPageInfo
{
	int PageIndex { get; }

	double Height { get; }

	PageRotation Rotation { get; }

	double Width { get; }

	double PrintHeight { get; }

	double PrintWidth { get; }
}

/// <summary>
/// Fourteen members numbered 0 to 13 without gaps, so a valid int value lies in that range.
/// </summary>
internal enum StandardFont : int
{
	Courier = 0,
	CourierBold = 1,
	CourierBoldOblique = 2,
	CourierOblique = 3,
	Helvetica = 4,
	HelveticaBold = 5,
	HelveticaBoldOblique = 6,
	HelveticaOblique = 7,
	TimesRoman = 8,
	TimesBold = 9,
	TimesBoldItalic = 10,
	TimesItalic = 11,
	Symbol = 12,
	ZapfDingbats = 13
}

/// <summary>
/// Ordinal values 0 to 7, not bits; Unknown is 0 and so is the default.
/// </summary>
internal enum FontType : int
{
	Unknown = 0,
	Type1 = 1,
	Type3 = 2,
	Type0 = 3,
	CidFontType0 = 4,
	TrueType = 5,
	CidFontType2 = 6,
	OpenType = 7
}

internal enum PageOrientation : int
{
	Portrait = 0,
	Landscape = 1
}

/// <summary>
/// The value times 90 gives the clockwise angle: Clockwise270 is 3, and 3 * 90 = 270.
/// </summary>
internal enum PageRotation : int
{
	None = 0,
	Clockwise90 = 1,
	Clockwise180 = 2,
	Clockwise270 = 3
}

/// <summary>
/// Default for every OpenDocument overload is AutoChangeTracking (0).
/// </summary>
internal enum ChangeTrackingMode : int
{
	AutoChangeTracking = 0,
	EnableChangeTracking = 1,
	DisableChangeTracking = 2
}

/// <summary>
/// The only member is Page, which is 0 and so also equals default(BookmarkDestination).
/// </summary>
internal enum BookmarkDestination : int
{
	Page = 0
}

/// <summary>
/// A tree node with links up (Parent), across (PreviousBookmark, NextBookmark, Siblings) and down
/// (Children), plus Hierarchy strings; IPdfClient.AddBookmark locates positions by parent and
/// insert-after hierarchy strings, not by bookmark objects.
/// </summary>
[Browsable(false)]
[Bindable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal interface IPdfBookmark
{
	IPdfBookmarkCollection Children { get; }

	BookmarkDestination DestinationType { get; }

	IPdfBookmark NextBookmark { get; }

	IPdfBookmark Parent { get; }

	string Hierarchy { get; }

	string ParentHierarchy { get; }

	int PageIndex { get; set; }

	IPdfBookmark PreviousBookmark { get; }

	IPdfBookmarkCollection Siblings { get; }

	string Text { get; set; }

	IPdfBookmark AddChildBookmark(string text, int pageIndex);

	IPdfBookmark InsertBookmarkAfter(string text, int pageIndex);
}
