/*
 * Exposes the Tesseract native API as interface methods that take HandleRef handles and return
 * IntPtr pointers, int codes or out values. The methods fall into groups: engine calls prefixed
 * BaseApi, page, result and choice iterators, and result renderers. Native text and arrays
 * returned as IntPtr pair with the Free calls, and create and copy calls pair with matching delete
 * calls.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	using System.Runtime.InteropServices;

	internal interface ITesseractApi {
		// Methods
		IntPtr BaseApiGetComponentImages(HandleRef handle, PageIteratorLevel level, int textOnly, IntPtr images, IntPtr blockIds);
		IntPtr BaseApiGetThresholdedImage(HandleRef handle);
		void BaseApiClear(HandleRef handle);
		/// <summary>
		/// Returns a raw engine pointer; the other BaseApi calls take it wrapped in a HandleRef,
		/// and BaseApiDelete pairs with it.
		/// </summary>
		IntPtr BaseApiCreate();
		void BaseApiDelete(HandleRef handle);
		/// <summary>
		/// All results arrive through out parameters; scriptName is a native string pointer, not a
		/// managed string.
		/// </summary>
		int BaseApiDetectOrientationScript(HandleRef handle, out int orientationDegrees, out float orientationConfidence, out IntPtr scriptName, out float scriptConfidence);
		/// <summary>
		/// The variable getters return an int status and write the value through out; bool
		/// variables also arrive as an int.
		/// </summary>
		int BaseApiGetIntVariable(HandleRef handle, string name, out int value);
		int BaseApiGetDoubleVariable(HandleRef handle, string name, out double value);
		IntPtr BaseApiGetHocrText(HandleRef handle, int pageNumber);
		IntPtr BaseApiGetTsvText(HandleRef handle, int pageNumber);
		IntPtr BaseApiGetIterator(HandleRef handle);
		int BaseApiGetBoolVariable(HandleRef handle, string name, out int value);
		IntPtr BaseApiAnalyseLayout(HandleRef handle);
		PageSegMode BaseApiGetPageSegMode(HandleRef handle);
		/// <summary>
		/// Unlike the numeric getters, a string variable comes back as an IntPtr to native text.
		/// </summary>
		IntPtr BaseApiGetStringVariable(HandleRef handle, string name);
		IntPtr BaseApiGetUtf8Text(HandleRef handle);
		void BaseApiSetInputName(HandleRef handle, string name);
		/// <summary>
		/// Returns a managed string, while most text getters here return an IntPtr.
		/// </summary>
		string BaseApiGetInputName(HandleRef handle);
		void BaseApiSetOutputName(HandleRef handle, string name);
		IntPtr BaseApiGetDatapath(HandleRef handle);
		/// <summary>
		/// configFileCount and variableCount give the lengths of the arrays beside them, and
		/// variableNames lines up with variableValues by index, so names[0] pairs with values[0].
		/// </summary>
		int BaseApiInit(HandleRef handle, string dataPath, string language, int engineMode, string[] configFiles, int configFileCount, string[] variableNames, string[] variableValues, UIntPtr variableCount, bool setOnlyNonDebugParams);
		int BaseApiMeanTextConf(HandleRef handle);
		int BaseApiRecognize(HandleRef handle, HandleRef monitor);
		/// <summary>
		/// The value is passed as an IntPtr rather than as a managed string.
		/// </summary>
		int BaseApiSetDebugVariable(HandleRef handle, string name, IntPtr value);
		void BaseApiSetImage(HandleRef handle, HandleRef image);
		void BaseApiReadConfigFile(HandleRef handle, string fileName);
		void BaseApiSetPageSegMode(HandleRef handle, PageSegMode mode);
		/// <summary>
		/// Takes left, top, width and height, whereas PageIteratorBoundingBox reports left, top,
		/// right and bottom; a box from x 10 to x 50 has width 40.
		/// </summary>
		void BaseApiSetRectangle(HandleRef handle, int left, int top, int width, int height);
		int BaseApiSetVariable(HandleRef handle, string name, IntPtr value);
		/// <summary>
		/// FreeText, FreeIntArray and FreeTextArray release native memory returned as IntPtr by the
		/// calls above.
		/// </summary>
		void FreeText(IntPtr text);
		void FreeIntArray(IntPtr array);
		void FreeTextArray(IntPtr array);
		string GetVersion();
		int PageIteratorBoundingBox(HandleRef handle, PageIteratorLevel level, out int left, out int top, out int right, out int bottom);
		void PageIteratorBegin(HandleRef handle);
		/// <summary>
		/// The block type comes back as the DynamicTesseract.PolyBlockType enum rather than as an
		/// int.
		/// </summary>
		DynamicTesseract.PolyBlockType PageIteratorBlockType(HandleRef handle);
		int PageIteratorBaseline(HandleRef handle, PageIteratorLevel level, out int x1, out int y1, out int x2, out int y2);
		/// <summary>
		/// Copies return new native pointers, which pair with PageIteratorDelete or
		/// ResultIteratorDelete.
		/// </summary>
		IntPtr PageIteratorCopy(HandleRef handle);
		void PageIteratorDelete(HandleRef handle);
		IntPtr PageIteratorGetBinaryImage(HandleRef handle, PageIteratorLevel level);
		/// <summary>
		/// left and top come back as out values together with the returned image pointer.
		/// </summary>
		IntPtr PageIteratorGetImage(HandleRef handle, PageIteratorLevel level, int padding, HandleRef originalImage, out int left, out int top);
		int PageIteratorIsAtBeginningOf(HandleRef handle, PageIteratorLevel level);
		/// <summary>
		/// Takes two levels: the containing level and the element level, both PageIteratorLevel
		/// values.
		/// </summary>
		int PageIteratorIsAtFinalElement(HandleRef handle, PageIteratorLevel level, PageIteratorLevel element);
		int PageIteratorNext(HandleRef handle, PageIteratorLevel level);
		/// <summary>
		/// Orientation, writing direction, line order and deskew angle all come back through out
		/// parameters, using the enums declared alongside this interface.
		/// </summary>
		void PageIteratorOrientation(HandleRef handle, out Orientation orientation, out WritingDirection writingDirection, out TextLineOrder textLineOrder, out float deskewAngle);
		IntPtr ResultIteratorCopy(HandleRef handle);
		void ResultIteratorDelete(HandleRef handle);
		float ResultIteratorConfidence(HandleRef handle, PageIteratorLevel level);
		/// <summary>
		/// The font flags, point size and font id come back through out parameters, and the IntPtr
		/// return is native text.
		/// </summary>
		IntPtr ResultIteratorWordFontAttributes(HandleRef handle, out bool isBold, out bool isItalic, out bool isUnderlined, out bool isMonospace, out bool isSerif, out bool isSmallCaps, out int pointSize, out int fontId);
		bool ResultIteratorWordIsFromDictionary(HandleRef handle);
		bool ResultIteratorWordIsNumeric(HandleRef handle);
		IntPtr ResultIteratorWordRecognitionLanguage(HandleRef handle);
		bool ResultIteratorSymbolIsSuperscript(HandleRef handle);
		bool ResultIteratorSymbolIsSubscript(HandleRef handle);
		bool ResultIteratorSymbolIsDropcap(HandleRef handle);
		IntPtr ResultIteratorGetPageIterator(HandleRef handle);
		IntPtr ResultIteratorGetUtf8Text(HandleRef handle, PageIteratorLevel level);
		/// <summary>
		/// The choice iterator is walked with ChoiceIteratorNext, read with its text and confidence
		/// calls, and released with ChoiceIteratorDelete.
		/// </summary>
		IntPtr ResultIteratorGetChoiceIterator(HandleRef handle);
		void ChoiceIteratorDelete(HandleRef handle);
		int ChoiceIteratorNext(HandleRef handle);
		IntPtr ChoiceIteratorGetUtf8Text(HandleRef handle);
		float ChoiceIteratorGetConfidence(HandleRef handle);
		/// <summary>
		/// Renderers come from the RendererCreate calls, are linked with ResultRendererInsert, and
		/// are driven by the BeginDocument, AddImage and EndDocument calls.
		/// </summary>
		int ResultRendererBeginDocument(HandleRef handle, string title);
		IntPtr TextRendererCreate(string outputBase);
		IntPtr HocrRendererCreate(string outputBase);
		IntPtr HocrRendererCreateWithFontInfo(string outputBase, int fontInfo);
		/// <summary>
		/// Only PdfRendererCreate also takes a data directory pointer and a textOnly int flag.
		/// </summary>
		IntPtr PdfRendererCreate(string outputBase, IntPtr dataDirectory, int textOnly);
		IntPtr UnlvRendererCreate(string outputBase);
		IntPtr BoxTextRendererCreate(string outputBase);
		void ResultRendererDelete(HandleRef handle);
		void ResultRendererInsert(HandleRef handle, HandleRef next);
		IntPtr ResultRendererNext(HandleRef handle);
		/// <summary>
		/// Variant that takes the title as a native pointer instead of a managed string.
		/// </summary>
		int ResultRendererBeginDocumentUtf8(HandleRef handle, IntPtr title);
		int ResultRendererAddImage(HandleRef handle, HandleRef api);
		int ResultRendererEndDocument(HandleRef handle);
		IntPtr ResultRendererExtension(HandleRef handle);
		IntPtr ResultRendererTitle(HandleRef handle);
		int ResultRendererImageNumber(HandleRef handle);
	}
}
