/*
 * Forwards managed calls to the entry points of a native OCR engine library that is loaded at run
 * time instead of bound with DllImport. Initialize stores the library object in one static field.
 * Each wrapper then asks that object for a function by name, gets back a delegate of the matching
 * private Cdecl delegate type declared at the end of the class, and invokes it with its own
 * arguments. Results and status codes come back unchanged, except in GetVersion, which turns the
 * returned pointer into a string. Native objects travel as HandleRef, and most text and image
 * results travel as raw IntPtr values for the caller to read and release.
 */
using System;
using System.Runtime.InteropServices;
using DynamicTesseract;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Keeps no per-engine state. The engine, iterator and renderer objects live on the native side and
/// are known here only through the handles that callers pass in.
/// </summary>
internal static class TesseractNative
{
	/// <summary>
	/// Shared by every wrapper and every thread. It stays null until Initialize runs, so no
	/// function can be loaded before that call.
	/// </summary>
	private static EvtaLiaware.Deployment.NativeLibrary library;

	/// <summary>
	/// Must run before any other member. There is no null check and no guard against a second call,
	/// so the last library passed in serves every later lookup.
	/// </summary>
	public static void Initialize(EvtaLiaware.Deployment.NativeLibrary nativeLibrary)
	{
		library = nativeLibrary;
	}

	/// <summary>
	/// The name given to LoadFunction comes from rdlfrj.ifhtly with a numeric key, and every
	/// wrapper below follows the same pattern. Each key must stay paired with its delegate type,
	/// because the marshaller builds the native call only from that delegate's signature. This
	/// class caches no delegate, so each call repeats the lookup, and any caching lies inside
	/// LoadFunction. pixa and blockIds are passed as raw pointers that the caller sets up.
	/// </summary>
	internal static IntPtr GetComponentImages(HandleRef handle, rdlfpl level, int textOnly, IntPtr pixa, IntPtr blockIds)
	{
		return library.LoadFunction<GetComponentImagesFunction>(rdlfrj.ifhtly(9822)).Invoke(handle, level, textOnly, pixa, blockIds);
	}

	/// <summary>
	/// The native pointer is returned as is, so the caller must check for IntPtr.Zero before it
	/// wraps the pointer.
	/// </summary>
	internal static IntPtr AnalyseLayout(HandleRef handle)
	{
		return library.LoadFunction<AnalyseLayoutFunction>(rdlfrj.ifhtly(9956)).Invoke(handle);
	}

	/// <summary>
	/// A HandleRef keeps its wrapper object reachable until the native call returns, so the garbage
	/// collector cannot finalize the wrapper and release the handle in the middle of the call. This
	/// holds for every HandleRef parameter in the class.
	/// </summary>
	internal static void Clear(HandleRef handle)
	{
		library.LoadFunction<ClearFunction>(rdlfrj.ifhtly(9892)).Invoke(handle);
	}

	/// <summary>
	/// The only engine entry that takes no handle. The IntPtr it returns is the handle that later
	/// wrappers receive inside a HandleRef, and Delete is the matching release in this class.
	/// </summary>
	internal static IntPtr Create()
	{
		return library.LoadFunction<CreateFunction>(rdlfrj.ifhtly(10042)).Invoke();
	}

	/// <summary>
	/// Nothing here marks the handle as released, so after this call the caller must not pass it to
	/// any other wrapper.
	/// </summary>
	internal static void Delete(HandleRef handle)
	{
		library.LoadFunction<DeleteFunction>(rdlfrj.ifhtly(10012)).Invoke(handle);
	}

	/// <summary>
	/// The int status comes back unchanged and should be checked before the out values are trusted.
	/// scriptName is a raw pointer to native text rather than a managed string, so it must be read
	/// with Marshal before use.
	/// </summary>
	internal static int DetectOrientationScript(HandleRef handle, out int orientationDegrees, out float orientationConfidence, out IntPtr scriptName, out float scriptConfidence)
	{
		return library.LoadFunction<DetectOrientationScriptFunction>(rdlfrj.ifhtly(10189)).Invoke(handle, out orientationDegrees, out orientationConfidence, out scriptName, out scriptConfidence);
	}

	/// <summary>
	/// The flag comes back as an int out value rather than a bool, so callers test it against zero.
	/// The delegate attribute sets no CharSet, so name is marshalled as an ANSI string, which .NET
	/// treats as UTF-8 on non-Windows platforms and as the active code page on Windows.
	/// </summary>
	internal static int GetBoolVariable(HandleRef handle, string name, out int value)
	{
		return library.LoadFunction<GetBoolVariableFunction>(rdlfrj.ifhtly(9283)).Invoke(handle, name, out value);
	}

	/// <summary>
	/// Same shape as GetBoolVariable. The double is written straight into the caller's variable,
	/// and the int result is returned without a check.
	/// </summary>
	internal static int GetDoubleVariable(HandleRef handle, string name, out double value)
	{
		return library.LoadFunction<GetDoubleVariableFunction>(rdlfrj.ifhtly(9408)).Invoke(handle, name, out value);
	}

	/// <summary>
	/// pageNumber is passed through as given. The result is a raw pointer, so the caller decodes it
	/// and releases it through the native library, for example with DeleteText, rather than with a
	/// managed allocator.
	/// </summary>
	internal static IntPtr GetHocrText(HandleRef handle, int pageNumber)
	{
		return library.LoadFunction<GetHocrTextFunction>(rdlfrj.ifhtly(9584)).Invoke(handle, pageNumber);
	}

	/// <summary>
	/// Follows the same raw-pointer contract as GetHocrText and differs only in its entry point.
	/// </summary>
	internal static IntPtr GetTsvText(HandleRef handle, int pageNumber)
	{
		return library.LoadFunction<GetTsvTextFunction>(rdlfrj.ifhtly(9519)).Invoke(handle, pageNumber);
	}

	internal static IntPtr GetUnlvText(HandleRef handle)
	{
		return library.LoadFunction<GetUnlvTextFunction>(rdlfrj.ifhtly(9665)).Invoke(handle);
	}

	/// <summary>
	/// Follows the GetBoolVariable pattern: the int out value holds the variable and the int return
	/// is passed through untouched.
	/// </summary>
	internal static int GetIntVariable(HandleRef handle, string name, out int value)
	{
		return library.LoadFunction<GetIntVariableFunction>(rdlfrj.ifhtly(9656)).Invoke(handle, name, out value);
	}

	internal static IntPtr GetIterator(HandleRef handle)
	{
		return library.LoadFunction<GetIteratorFunction>(rdlfrj.ifhtly(9630)).Invoke(handle);
	}

	/// <summary>
	/// The mode comes back directly as rdlfpm, which the marshaller reads as the enum's underlying
	/// integer, so that type must match the native return width.
	/// </summary>
	internal static rdlfpm GetPageSegMode(HandleRef handle)
	{
		return library.LoadFunction<GetPageSegModeFunction>(rdlfrj.ifhtly(8810)).Invoke(handle);
	}

	/// <summary>
	/// Because the delegate returns IntPtr, no string conversion or freeing happens here. Decoding
	/// the text and handling IntPtr.Zero are left to the caller.
	/// </summary>
	internal static IntPtr GetStringVariable(HandleRef handle, string name)
	{
		return library.LoadFunction<GetStringVariableFunction>(rdlfrj.ifhtly(8735)).Invoke(handle, name);
	}

	internal static IntPtr GetThresholdedImage(HandleRef handle)
	{
		return library.LoadFunction<GetThresholdedImageFunction>(rdlfrj.ifhtly(8956)).Invoke(handle);
	}

	/// <summary>
	/// The delegate returns void, so a file that cannot be read produces no status through this
	/// wrapper.
	/// </summary>
	internal static void ReadConfigFile(HandleRef handle, string fileName)
	{
		library.LoadFunction<ReadConfigFileFunction>(rdlfrj.ifhtly(8927)).Invoke(handle, fileName);
	}

	/// <summary>
	/// Unlike the text getters, this delegate returns string. The interop marshaller therefore
	/// converts the native characters into a managed string before the wrapper returns, and the
	/// caller never sees the pointer.
	/// </summary>
	internal static string GetInitLanguages(HandleRef handle)
	{
		return library.LoadFunction<GetInitLanguagesFunction>(rdlfrj.ifhtly(8834)).Invoke(handle);
	}

	internal static void ReadDebugConfigFile(HandleRef handle, string fileName)
	{
		library.LoadFunction<ReadDebugConfigFileFunction>(rdlfrj.ifhtly(9027)).Invoke(handle, fileName);
	}

	internal static IntPtr GetUtf8Text(HandleRef handle)
	{
		return library.LoadFunction<GetUtf8TextFunction>(rdlfrj.ifhtly(8962)).Invoke(handle);
	}

	/// <summary>
	/// Every argument goes through untouched. configsSize must equal the number of entries the
	/// native side should read from configs, and variablesSize the number of name/value pairs, with
	/// variableNames and variableValues matched index by index. For example, two variables means
	/// both arrays hold two strings and variablesSize is new UIntPtr(2). setOnlyNonDebugParams is
	/// marshalled as a four-byte BOOL by default.
	/// </summary>
	internal static int Init(HandleRef handle, string dataPath, string language, int engineMode, string[] configs, int configsSize, string[] variableNames, string[] variableValues, UIntPtr variablesSize, bool setOnlyNonDebugParams)
	{
		return library.LoadFunction<InitFunction>(rdlfrj.ifhtly(9152)).Invoke(handle, dataPath, language, engineMode, configs, configsSize, variableNames, variableValues, variablesSize, setOnlyNonDebugParams);
	}

	/// <summary>
	/// The engine's int comes back with no scaling or range check.
	/// </summary>
	internal static int MeanTextConfidence(HandleRef handle)
	{
		return library.LoadFunction<MeanTextConfidenceFunction>(rdlfrj.ifhtly(8254)).Invoke(handle);
	}

	/// <summary>
	/// monitor is passed the same way as the engine handle. A HandleRef that wraps IntPtr.Zero
	/// reaches the native side as a null pointer.
	/// </summary>
	internal static int Recognize(HandleRef handle, HandleRef monitor)
	{
		return library.LoadFunction<RecognizeFunction>(rdlfrj.ifhtly(8447)).Invoke(handle, monitor);
	}

	/// <summary>
	/// value is a raw pointer, so the caller must build a null-terminated native string, keep it
	/// allocated through the call and free it afterwards. The int result is passed back unchanged.
	/// </summary>
	internal static int SetVariable(HandleRef handle, string name, IntPtr value)
	{
		return library.LoadFunction<SetVariableFunction>(rdlfrj.ifhtly(8380)).Invoke(handle, name, value);
	}

	/// <summary>
	/// Only the handle is handed over. Whatever the native side keeps from the image is outside
	/// this class, so the caller manages the image's lifetime.
	/// </summary>
	internal static void SetImage(HandleRef handle, HandleRef pix)
	{
		library.LoadFunction<SetImageFunction>(rdlfrj.ifhtly(8562)).Invoke(handle, pix);
	}

	internal static void SetInputName(HandleRef handle, string name)
	{
		library.LoadFunction<SetInputNameFunction>(rdlfrj.ifhtly(8521)).Invoke(handle, name);
	}

	internal static void SetPageSegMode(HandleRef handle, rdlfpm mode)
	{
		library.LoadFunction<SetPageSegModeFunction>(rdlfrj.ifhtly(8479)).Invoke(handle, mode);
	}

	/// <summary>
	/// Takes a width and a height, not right and bottom edges. To select the box that
	/// PageIteratorBoundingBox reports as left 10, top 20, right 110, bottom 70, pass width 110 -
	/// 10 = 100 and height 70 - 20 = 50.
	/// </summary>
	internal static void SetRectangle(HandleRef handle, int left, int top, int width, int height)
	{
		library.LoadFunction<SetRectangleFunction>(rdlfrj.ifhtly(8661)).Invoke(handle, left, top, width, height);
	}

	/// <summary>
	/// Same shape as SetVariable, and value must again be a caller-owned native string pointer.
	/// </summary>
	internal static int SetDebugVariable(HandleRef handle, string name, IntPtr value)
	{
		return library.LoadFunction<SetDebugVariableFunction>(rdlfrj.ifhtly(15989)).Invoke(handle, name, value);
	}

	/// <summary>
	/// The release path for raw text pointers from the text getters. Each pointer should reach it
	/// once and must not be read afterwards.
	/// </summary>
	internal static void DeleteText(IntPtr text)
	{
		library.LoadFunction<DeleteTextFunction>(rdlfrj.ifhtly(15911)).Invoke(text);
	}

	/// <summary>
	/// The array counterpart of DeleteText. It takes only the pointer, so no length is passed.
	/// </summary>
	internal static void DeleteTextArray(IntPtr textArray)
	{
		library.LoadFunction<DeleteTextArrayFunction>(rdlfrj.ifhtly(16111)).Invoke(textArray);
	}

	internal static void DeleteIntArray(IntPtr intArray)
	{
		library.LoadFunction<DeleteIntArrayFunction>(rdlfrj.ifhtly(16012)).Invoke(intArray);
	}

	/// <summary>
	/// The only wrapper that converts its result instead of returning the raw pointer.
	/// </summary>
	internal static string GetVersion()
	{
		IntPtr intPtr = library.LoadFunction<GetVersionFunction>(rdlfrj.ifhtly(16210)).Invoke();
		// A zero pointer returns null before any read is attempted.
		if (intPtr == IntPtr.Zero)
		{
			return null;
		}
		try
		{
			// On Windows the bytes are read as ANSI. Elsewhere PtrToStringAuto is used, which on
			// non-Windows .NET reads UTF-8.
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				return Marshal.PtrToStringAnsi(intPtr);
			}
			return Marshal.PtrToStringAuto(intPtr);
		}
		catch
		{
			// Any exception from the conversion ends here, so null means either no version or a
			// version that could not be read.
			return null;
		}
	}

	/// <summary>
	/// Writes four coordinates for the element at the given rdlfpl level. Check the int result
	/// before using them, and use right minus left to get the width that SetRectangle expects.
	/// </summary>
	internal static int PageIteratorBoundingBox(HandleRef handle, rdlfpl level, out int left, out int top, out int right, out int bottom)
	{
		return library.LoadFunction<PageIteratorBoundingBoxFunction>(rdlfrj.ifhtly(16355)).Invoke(handle, level, out left, out top, out right, out bottom);
	}

	/// <summary>
	/// Rewinds the iterator in place. It returns nothing, so no failure can be reported through it.
	/// </summary>
	internal static void PageIteratorBegin(HandleRef handle)
	{
		library.LoadFunction<PageIteratorBeginFunction>(rdlfrj.ifhtly(16257)).Invoke(handle);
	}

	/// <summary>
	/// PolyBlockType is marshalled as its underlying integer, so its values must line up with the
	/// native numbering.
	/// </summary>
	internal static PolyBlockType PageIteratorBlockType(HandleRef handle)
	{
		return library.LoadFunction<PageIteratorBlockTypeFunction>(rdlfrj.ifhtly(15436)).Invoke(handle);
	}

	internal static int PageIteratorBaseline(HandleRef handle, rdlfpl level, out int x1, out int y1, out int x2, out int y2)
	{
		return library.LoadFunction<PageIteratorBaselineFunction>(rdlfrj.ifhtly(15384)).Invoke(handle, level, out x1, out y1, out x2, out y2);
	}

	/// <summary>
	/// The returned handle is separate from the one passed in and is released with
	/// PageIteratorDelete in this class.
	/// </summary>
	internal static IntPtr PageIteratorCopy(HandleRef handle)
	{
		return library.LoadFunction<PageIteratorCopyFunction>(rdlfrj.ifhtly(15574)).Invoke(handle);
	}

	internal static void PageIteratorDelete(HandleRef handle)
	{
		library.LoadFunction<PageIteratorDeleteFunction>(rdlfrj.ifhtly(15530)).Invoke(handle);
	}

	internal static IntPtr PageIteratorGetBinaryImage(HandleRef handle, rdlfpl level)
	{
		return library.LoadFunction<PageIteratorGetBinaryImageFunction>(rdlfrj.ifhtly(15687)).Invoke(handle, level);
	}

	/// <summary>
	/// padding and originalImage go straight to the native call. left and top report where the
	/// returned image sits, which is needed to map its pixels back to source coordinates.
	/// </summary>
	internal static IntPtr PageIteratorGetImage(HandleRef handle, rdlfpl level, int padding, HandleRef originalImage, out int left, out int top)
	{
		return library.LoadFunction<PageIteratorGetImageFunction>(rdlfrj.ifhtly(15843)).Invoke(handle, level, padding, originalImage, out left, out top);
	}

	internal static int PageIteratorIsAtBeginningOf(HandleRef handle, rdlfpl level)
	{
		return library.LoadFunction<PageIteratorIsAtBeginningOfFunction>(rdlfrj.ifhtly(15785)).Invoke(handle, level);
	}

	/// <summary>
	/// Takes two rdlfpl values, level first and element second. Both have the same type, so
	/// swapping them still compiles.
	/// </summary>
	internal static int PageIteratorIsAtFinalElement(HandleRef handle, rdlfpl level, rdlfpl element)
	{
		return library.LoadFunction<PageIteratorIsAtFinalElementFunction>(rdlfrj.ifhtly(14910)).Invoke(handle, level, element);
	}

	/// <summary>
	/// The int result comes back unchanged and is the caller's only signal for ending an iteration
	/// loop.
	/// </summary>
	internal static int PageIteratorNext(HandleRef handle, rdlfpl level)
	{
		return library.LoadFunction<PageIteratorNextFunction>(rdlfrj.ifhtly(15047)).Invoke(handle, level);
	}

	/// <summary>
	/// All four results come back through out parameters and the method returns nothing, so there
	/// is no status to check.
	/// </summary>
	internal static void PageIteratorOrientation(HandleRef handle, out rdlfpk orientation, out rdlfpr writingDirection, out rdlfpq textLineOrder, out float deskewAngle)
	{
		library.LoadFunction<PageIteratorOrientationFunction>(rdlfrj.ifhtly(15230)).Invoke(handle, out orientation, out writingDirection, out textLineOrder, out deskewAngle);
	}

	internal static IntPtr ResultIteratorCopy(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorCopyFunction>(rdlfrj.ifhtly(15135)).Invoke(handle);
	}

	internal static void ResultIteratorDelete(HandleRef handle)
	{
		library.LoadFunction<ResultIteratorDeleteFunction>(rdlfrj.ifhtly(15308)).Invoke(handle);
	}

	/// <summary>
	/// The native float is returned as is, with no rounding or clamping.
	/// </summary>
	internal static float ResultIteratorGetConfidence(HandleRef handle, rdlfpl level)
	{
		return library.LoadFunction<ResultIteratorGetConfidenceFunction>(rdlfrj.ifhtly(14448)).Invoke(handle, level);
	}

	/// <summary>
	/// The eight out values follow the native argument order exactly. The six bool flags use the
	/// default four-byte BOOL marshalling, so the native side must write int-sized values.
	/// </summary>
	internal static IntPtr ResultIteratorWordFontAttributes(HandleRef handle, out bool isBold, out bool isItalic, out bool isUnderlined, out bool isMonospace, out bool isSerif, out bool isSmallCaps, out int pointSize, out int fontId)
	{
		return library.LoadFunction<ResultIteratorWordFontAttributesFunction>(rdlfrj.ifhtly(14375)).Invoke(handle, out isBold, out isItalic, out isUnderlined, out isMonospace, out isSerif, out isSmallCaps, out pointSize, out fontId);
	}

	/// <summary>
	/// The bool return uses the default four-byte BOOL marshalling, as do the other word and symbol
	/// checks below.
	/// </summary>
	internal static bool ResultIteratorWordIsFromDictionary(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorWordIsFromDictionaryFunction>(rdlfrj.ifhtly(14501)).Invoke(handle);
	}

	internal static bool ResultIteratorWordIsNumeric(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorWordIsNumericFunction>(rdlfrj.ifhtly(14702)).Invoke(handle);
	}

	/// <summary>
	/// The language comes back as a raw pointer, so decoding it and checking for IntPtr.Zero are
	/// left to the caller.
	/// </summary>
	internal static IntPtr ResultIteratorWordRecognitionLanguage(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorWordRecognitionLanguageFunction>(rdlfrj.ifhtly(14632)).Invoke(handle);
	}

	internal static bool ResultIteratorSymbolIsSuperscript(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorSymbolIsSuperscriptFunction>(rdlfrj.ifhtly(14803)).Invoke(handle);
	}

	internal static bool ResultIteratorSymbolIsSubscript(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorSymbolIsSubscriptFunction>(rdlfrj.ifhtly(14746)).Invoke(handle);
	}

	internal static bool ResultIteratorSymbolIsDropcap(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorSymbolIsDropcapFunction>(rdlfrj.ifhtly(13895)).Invoke(handle);
	}

	/// <summary>
	/// The returned handle goes with ChoiceIteratorNext, ChoiceIteratorGetUtf8Text,
	/// ChoiceIteratorGetConfidence and ChoiceIteratorDelete in this class.
	/// </summary>
	internal static IntPtr ResultIteratorGetChoiceIterator(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorGetChoiceIteratorFunction>(rdlfrj.ifhtly(13826)).Invoke(handle);
	}

	internal static IntPtr ResultIteratorGetUtf8Text(HandleRef handle, rdlfpl level)
	{
		return library.LoadFunction<ResultIteratorGetUtf8TextFunction>(rdlfrj.ifhtly(14041)).Invoke(handle, level);
	}

	internal static IntPtr ResultIteratorGetPageIterator(HandleRef handle)
	{
		return library.LoadFunction<ResultIteratorGetPageIteratorFunction>(rdlfrj.ifhtly(13978)).Invoke(handle);
	}

	internal static void ChoiceIteratorDelete(HandleRef handle)
	{
		library.LoadFunction<ChoiceIteratorDeleteFunction>(rdlfrj.ifhtly(14155)).Invoke(handle);
	}

	/// <summary>
	/// The int result is passed through and is the only signal for stopping a loop over the
	/// choices.
	/// </summary>
	internal static int ChoiceIteratorNext(HandleRef handle)
	{
		return library.LoadFunction<ChoiceIteratorNextFunction>(rdlfrj.ifhtly(14095)).Invoke(handle);
	}

	internal static IntPtr ChoiceIteratorGetUtf8Text(HandleRef handle)
	{
		return library.LoadFunction<ChoiceIteratorGetUtf8TextFunction>(rdlfrj.ifhtly(14302)).Invoke(handle);
	}

	internal static float ChoiceIteratorGetConfidence(HandleRef handle)
	{
		return library.LoadFunction<ChoiceIteratorGetConfidenceFunction>(rdlfrj.ifhtly(14214)).Invoke(handle);
	}

	/// <summary>
	/// word is marshalled as an ANSI C string like the other string parameters, and the int result
	/// comes back unchanged.
	/// </summary>
	internal static int IsValidWord(HandleRef handle, string word)
	{
		return library.LoadFunction<IsValidWordFunction>(rdlfrj.ifhtly(13395)).Invoke(handle, word);
	}

	/// <summary>
	/// Each renderer factory takes outputBase as a managed string and returns a raw handle.
	/// DeleteResultRenderer is the matching release in this class.
	/// </summary>
	internal static IntPtr TextRendererCreate(string outputBase)
	{
		return library.LoadFunction<TextRendererCreateFunction>(rdlfrj.ifhtly(13328)).Invoke(outputBase);
	}

	internal static IntPtr HocrRendererCreate(string outputBase)
	{
		return library.LoadFunction<HocrRendererCreateFunction>(rdlfrj.ifhtly(13556)).Invoke(outputBase);
	}

	internal static IntPtr HocrRendererCreateWithFontInfo(string outputBase, int fontInfo)
	{
		return library.LoadFunction<HocrRendererCreateWithFontInfoFunction>(rdlfrj.ifhtly(13526)).Invoke(outputBase, fontInfo);
	}

	/// <summary>
	/// dataDirectory is an IntPtr rather than a string, so the caller marshals and frees that path.
	/// textOnly is an int flag that is tested as zero or nonzero.
	/// </summary>
	internal static IntPtr PdfRendererCreate(string outputBase, IntPtr dataDirectory, int textOnly)
	{
		return library.LoadFunction<PdfRendererCreateFunction>(rdlfrj.ifhtly(13502)).Invoke(outputBase, dataDirectory, textOnly);
	}

	internal static IntPtr UnlvRendererCreate(string outputBase)
	{
		return library.LoadFunction<UnlvRendererCreateFunction>(rdlfrj.ifhtly(13685)).Invoke(outputBase);
	}

	internal static IntPtr BoxTextRendererCreate(string outputBase)
	{
		return library.LoadFunction<BoxTextRendererCreateFunction>(rdlfrj.ifhtly(13638)).Invoke(outputBase);
	}

	internal static void DeleteResultRenderer(HandleRef renderer)
	{
		library.LoadFunction<DeleteResultRendererFunction>(rdlfrj.ifhtly(13604)).Invoke(renderer);
	}

	/// <summary>
	/// Links two renderer handles. ResultRendererNext reads the link back as a raw pointer.
	/// </summary>
	internal static void ResultRendererInsert(HandleRef renderer, HandleRef next)
	{
		library.LoadFunction<ResultRendererInsertFunction>(rdlfrj.ifhtly(13778)).Invoke(renderer, next);
	}

	internal static IntPtr ResultRendererNext(HandleRef renderer)
	{
		return library.LoadFunction<ResultRendererNextFunction>(rdlfrj.ifhtly(13745)).Invoke(renderer);
	}

	/// <summary>
	/// title is a raw pointer, unlike outputBase in the factories, so the caller prepares the
	/// native string and keeps it alive through the call.
	/// </summary>
	internal static int ResultRendererBeginDocument(HandleRef renderer, IntPtr title)
	{
		return library.LoadFunction<ResultRendererBeginDocumentFunction>(rdlfrj.ifhtly(12900)).Invoke(renderer, title);
	}

	/// <summary>
	/// api is the engine handle whose results are given to the renderer. The int result is passed
	/// back unchanged.
	/// </summary>
	internal static int ResultRendererAddImage(HandleRef renderer, HandleRef api)
	{
		return library.LoadFunction<ResultRendererAddImageFunction>(rdlfrj.ifhtly(12818)).Invoke(renderer, api);
	}

	internal static int ResultRendererEndDocument(HandleRef renderer)
	{
		return library.LoadFunction<ResultRendererEndDocumentFunction>(rdlfrj.ifhtly(12996)).Invoke(renderer);
	}

	/// <summary>
	/// The extension and the title both come back as raw pointers for the caller to decode.
	/// </summary>
	internal static IntPtr ResultRendererExtension(HandleRef renderer)
	{
		return library.LoadFunction<ResultRendererExtensionFunction>(rdlfrj.ifhtly(12958)).Invoke(renderer);
	}

	internal static IntPtr ResultRendererTitle(HandleRef renderer)
	{
		return library.LoadFunction<ResultRendererTitleFunction>(rdlfrj.ifhtly(13101)).Invoke(renderer);
	}

	internal static int ResultRendererImageNumber(HandleRef renderer)
	{
		return library.LoadFunction<ResultRendererImageNumberFunction>(rdlfrj.ifhtly(13275)).Invoke(renderer);
	}

	/// <summary>
	/// Each delegate below mirrors one native entry point and is marked Cdecl, which means the
	/// caller cleans up the stack. The parameter list, the types and the calling convention must
	/// match the native function exactly, because the marshaller builds the call from this
	/// declaration alone.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetComponentImagesFunction(HandleRef handle, rdlfpl level, int textOnly, IntPtr pixa, IntPtr blockIds);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr AnalyseLayoutFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void ClearFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr CreateFunction();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void DeleteFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int DetectOrientationScriptFunction(HandleRef handle, out int orientationDegrees, out float orientationConfidence, out IntPtr scriptName, out float scriptConfidence);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int GetBoolVariableFunction(HandleRef handle, string name, out int value);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int GetDoubleVariableFunction(HandleRef handle, string name, out double value);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetHocrTextFunction(HandleRef handle, int pageNumber);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetTsvTextFunction(HandleRef handle, int pageNumber);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetUnlvTextFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int GetIntVariableFunction(HandleRef handle, string name, out int value);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetIteratorFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate rdlfpm GetPageSegModeFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetStringVariableFunction(HandleRef handle, string name);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetThresholdedImageFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void ReadConfigFileFunction(HandleRef handle, string fileName);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate string GetInitLanguagesFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void ReadDebugConfigFileFunction(HandleRef handle, string fileName);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetUtf8TextFunction(HandleRef handle);

	/// <summary>
	/// The string arrays are passed as arrays of C string pointers built for the call. UIntPtr
	/// gives variablesSize the width of a native size type: 8 bytes in a 64-bit process and 4 in a
	/// 32-bit one.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int InitFunction(HandleRef handle, string dataPath, string language, int engineMode, string[] configs, int configsSize, string[] variableNames, string[] variableValues, UIntPtr variablesSize, bool setOnlyNonDebugParams);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int MeanTextConfidenceFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int RecognizeFunction(HandleRef handle, HandleRef monitor);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int SetVariableFunction(HandleRef handle, string name, IntPtr value);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void SetImageFunction(HandleRef handle, HandleRef pix);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void SetInputNameFunction(HandleRef handle, string name);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void SetPageSegModeFunction(HandleRef handle, rdlfpm mode);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void SetRectangleFunction(HandleRef handle, int left, int top, int width, int height);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int SetDebugVariableFunction(HandleRef handle, string name, IntPtr value);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void DeleteTextFunction(IntPtr text);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void DeleteTextArrayFunction(IntPtr textArray);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void DeleteIntArrayFunction(IntPtr intArray);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr GetVersionFunction();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int PageIteratorBoundingBoxFunction(HandleRef handle, rdlfpl level, out int left, out int top, out int right, out int bottom);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void PageIteratorBeginFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate PolyBlockType PageIteratorBlockTypeFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int PageIteratorBaselineFunction(HandleRef handle, rdlfpl level, out int x1, out int y1, out int x2, out int y2);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr PageIteratorCopyFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void PageIteratorDeleteFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr PageIteratorGetBinaryImageFunction(HandleRef handle, rdlfpl level);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr PageIteratorGetImageFunction(HandleRef handle, rdlfpl level, int padding, HandleRef originalImage, out int left, out int top);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int PageIteratorIsAtBeginningOfFunction(HandleRef handle, rdlfpl level);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int PageIteratorIsAtFinalElementFunction(HandleRef handle, rdlfpl level, rdlfpl element);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int PageIteratorNextFunction(HandleRef handle, rdlfpl level);

	/// <summary>
	/// The native side writes the three enum outs as integers, so the underlying type of each enum
	/// must match what it writes.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void PageIteratorOrientationFunction(HandleRef handle, out rdlfpk orientation, out rdlfpr writingDirection, out rdlfpq textLineOrder, out float deskewAngle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultIteratorCopyFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void ResultIteratorDeleteFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate float ResultIteratorGetConfidenceFunction(HandleRef handle, rdlfpl level);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultIteratorWordFontAttributesFunction(HandleRef handle, out bool isBold, out bool isItalic, out bool isUnderlined, out bool isMonospace, out bool isSerif, out bool isSmallCaps, out int pointSize, out int fontId);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate bool ResultIteratorWordIsFromDictionaryFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate bool ResultIteratorWordIsNumericFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultIteratorWordRecognitionLanguageFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate bool ResultIteratorSymbolIsSuperscriptFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate bool ResultIteratorSymbolIsSubscriptFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate bool ResultIteratorSymbolIsDropcapFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultIteratorGetChoiceIteratorFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultIteratorGetUtf8TextFunction(HandleRef handle, rdlfpl level);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultIteratorGetPageIteratorFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void ChoiceIteratorDeleteFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int ChoiceIteratorNextFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ChoiceIteratorGetUtf8TextFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate float ChoiceIteratorGetConfidenceFunction(HandleRef handle);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int IsValidWordFunction(HandleRef handle, string word);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr TextRendererCreateFunction(string outputBase);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr HocrRendererCreateFunction(string outputBase);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr HocrRendererCreateWithFontInfoFunction(string outputBase, int fontInfo);

	/// <summary>
	/// dataDirectory stays an IntPtr here too, so no string conversion happens for it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr PdfRendererCreateFunction(string outputBase, IntPtr dataDirectory, int textOnly);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr UnlvRendererCreateFunction(string outputBase);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr BoxTextRendererCreateFunction(string outputBase);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void DeleteResultRendererFunction(HandleRef renderer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate void ResultRendererInsertFunction(HandleRef renderer, HandleRef next);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultRendererNextFunction(HandleRef renderer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int ResultRendererBeginDocumentFunction(HandleRef renderer, IntPtr title);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int ResultRendererAddImageFunction(HandleRef renderer, HandleRef api);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int ResultRendererEndDocumentFunction(HandleRef renderer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultRendererExtensionFunction(HandleRef renderer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate IntPtr ResultRendererTitleFunction(HandleRef renderer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int ResultRendererImageNumberFunction(HandleRef renderer);
}
