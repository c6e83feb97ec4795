/*
 * Gives managed code access to a native library's C interface through Cdecl delegates, loading
 * that library lazily on first use. The Library property guards a single load with double-checked
 * locking on the class's Type object. Load tries LoadLibrary once and, on failure, releases
 * extracted libraries and tries again; any final failure is stored, and every later access
 * rethrows it. LoadLibrary uses either a file set through SetLibraryPath or a search over fixed
 * file names, process paths and ExtraLibraryPaths, then calls GetVersion as a check. Every wrapper
 * reads Library, resolves an export into a delegate and invokes it with its arguments.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using System.Collections.Generic;
namespace IronOcr.Assets.Extensions
{
	/// <summary>
	/// All state is static and shared by the whole process. SetLibraryPath and ExtraLibraryPaths
	/// only take effect if they are set before the first read of Library, because the load runs at
	/// most once.
	/// </summary>
	internal static class TesseractNativeApi
	{
		/// <summary>
		/// Assigned typeof(TesseractNativeApi) in the static constructor. It serves as the lock
		/// object for the load and appears in error messages, where a Type formats as its full
		/// name.
		/// </summary>
		private static Type libraryType;

		/// <summary>
		/// Passed first to the factory in search mode and ignored when a custom path is set.
		/// </summary>
		private static readonly string primaryLibraryName;

		/// <summary>
		/// These four names come before the process search paths in the candidate list built by
		/// LoadLibrary.
		/// </summary>
		private static readonly string[] libraryFileNames;

		/// <summary>
		/// This public list is copied to an array inside LoadLibrary, so entries added after the
		/// load attempt are never seen. It starts empty.
		/// </summary>
		public static List<string> ExtraLibraryPaths;

		/// <summary>
		/// Holds either null or an absolute path to a file that existed when it was set. A
		/// non-blank value makes LoadLibrary skip the search entirely.
		/// </summary>
		private static string customLibraryPath;

		/// <summary>
		/// Stays null until LoadLibrary assigns it, and keeps that null if LoadLibrary returns
		/// early on a platform other than Linux.
		/// </summary>
		private static NativeLibraryLoader.NativeLibrary library;

		/// <summary>
		/// Set at the start of Load, before any loading happens. A nested read of Library from
		/// GetVersion during the load therefore returns the library just assigned instead of
		/// loading again. The lock is reentrant for the same thread, so that nested read does not
		/// block.
		/// </summary>
		private static bool loadAttempted;

		/// <summary>
		/// Holds the final failure. Once it is set, every later read of Library rethrows this same
		/// instance, so a failed load is not retried in this process.
		/// </summary>
		private static Exception loadException;

		/// <summary>
		/// Does not touch loadAttempted, so calling it after the first read of Library leaves the
		/// already loaded or failed library in place.
		/// </summary>
		public static void SetLibraryPath(string path)
		{
			// Null clears the override, so LoadLibrary goes back to the search.
			if (path == null)
			{
				customLibraryPath = null;
				return;
			}
			// File.Exists is false for empty or whitespace strings and for directories, so those
			// inputs reach the throw; for example, SetLibraryPath("") throws.
			if (File.Exists(path))
			{
				// Resolved now against the current directory, so a later directory change does not
				// alter which file is loaded. For example, "lib/x.so" with current directory /app
				// is stored as /app/lib/x.so.
				customLibraryPath = Path.GetFullPath(path);
				return;
			}
			throw new Exception("The native library file was not found: " + path);
		}

		/// <summary>
		/// The getter is the single entry point for every wrapper. The first read triggers the
		/// load; later reads return the cached library or rethrow the stored failure.
		/// </summary>
		public static NativeLibraryLoader.NativeLibrary Library
		{
			get
			{
				// Fast path, without the lock, once any load attempt has begun or finished.
				if (loadAttempted)
				{
					if (loadException != null)
					{
						throw loadException;
					}
					return library;
				}
				// This second check inside the lock covers two threads that both passed the first
				// check. The thread that enters second finds loadAttempted set and returns the
				// first thread's result instead of loading again.
				lock (libraryType)
				{
					if (loadAttempted)
					{
						if (loadException != null)
						{
							throw loadException;
						}
						return library;
					}
					// Load throws on failure, so reaching the return means LoadLibrary completed,
					// though library is still null if it returned early.
					Load();
					return library;
				}
			}
		}

		/// <summary>
		/// Repeats the getter's rule for a second call: rethrow the stored failure, or return
		/// without loading again.
		/// </summary>
		private static void Load()
		{
			if (loadAttempted)
			{
				if (loadException != null)
				{
					throw loadException;
				}
				return;
			}
			// Set before the attempt, so a failure is recorded only once and reentrant reads
			// during the attempt do not start a second load.
			loadAttempted = true;
			try
			{
				try
				{
					// LoadLibrary wraps every failure in LibraryLoadingException, so any problem
					// in the first attempt reaches the retry below.
					LoadLibrary();
				}
				catch (LibraryLoadingException inner)
				{
					try
					{
						// Second attempt after releasing extracted libraries. If it succeeds, the
						// first error is dropped.
						ReloadLibrary();
					}
					catch (Exception inner2)
					{
						string message = string.Format("The library {0} could not be loaded.", libraryType);
						Exception[] exceptions = new Exception[2]
						{
							inner,
							inner2
						};
						// Keeps both failures, the first attempt's and then the retry's, in that
						// order, under one message naming the type.
						throw new AggregateException(message, exceptions);
					}
				}
			}
			catch (Exception ex)
			{
				// Stores the exception for later reads of Library, then rethrows it to the current
				// caller.
				loadException = ex;
				throw loadException;
			}
		}

		/// <summary>
		/// Release runs before the second LoadLibrary, which repeats the same path selection as the
		/// first attempt.
		/// </summary>
		private static void ReloadLibrary()
		{
			ExtractedLibraries.Release();
			LoadLibrary();
		}

		/// <summary>
		/// Chooses a source, checks the handle, then calls GetVersion as a check. Every failure
		/// leaves through the outer catch as a LibraryLoadingException wrapping the specific cause.
		/// </summary>
		private static void LoadLibrary()
		{
			try
			{
				// On any platform other than Linux this returns without assigning library and
				// without an exception, so Load treats the attempt as successful.
				if (!IronOcr.Environment.IsRunningOnLinux())
				{
					return;
				}
				// SetLibraryPath never stores a blank string, so in practice this test picks
				// search mode when no custom path is set.
				if (string.IsNullOrWhiteSpace(customLibraryPath))
				{
					// Union keeps the four fixed names first, in declared order, then appends
					// process paths not already present. For example, if ProcessPaths is
					// {"liblept170", "/opt/lib"}, the candidates are the four names followed by
					// "/opt/lib".
					library = NativeLibraryLoader.TalneRexLibraryFactory.CreateCrossPlatformNative(primaryLibraryName, libraryFileNames.Union(LibrarySearchPaths.ProcessPaths), true, ExtraLibraryPaths.ToArray());
				}
				else
				{
					// The custom file is loaded directly, with no fallback to the search if it
					// fails.
					library = new NativeLibraryLoader.NativeLibrary(customLibraryPath);
				}
				// A null library and a zero handle both count as not found.
				if (library == null || library.Handle == IntPtr.Zero)
				{
					throw new LibraryLoadingException($"The required library {libraryType} was not found.");
				}
				try
				{
					// GetVersion reads Library, which returns the just-assigned library because
					// loadAttempted is already true. The version string is discarded, and only an
					// exception marks failure, so a null version still passes.
					GetVersion();
				}
				catch (Exception inner)
				{
					throw new LibraryLoadingException($"The library {libraryType} could not be initialized.", inner);
				}
			}
			catch (Exception ex)
			{
				// This also wraps the inner LibraryLoadingExceptions thrown above, so callers see
				// this message with the specific cause as InnerException.
				throw new LibraryLoadingException($"Loading the library {libraryType} failed.", ex);
			}
		}

		/// <summary>
		/// Like every wrapper below, this reads Library, which triggers the load or rethrows its
		/// failure, and resolves the export on each call; no delegate is cached between calls. The
		/// pixa and blockIds pointers pass through unchanged.
		/// </summary>
		internal static IntPtr BaseApiGetComponentImages(HandleRef handle, PageIteratorLevel level, int textOnly, IntPtr pixa, IntPtr blockIds)
		{
			BaseApiGetComponentImagesDelegate function = Library.LoadFunction<BaseApiGetComponentImagesDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level, textOnly, pixa, blockIds);
		}

		/// <summary>
		/// The returned pointer is handed back as is; IntPtr.Zero is not checked here.
		/// </summary>
		internal static IntPtr BaseApiAnalyseLayout(HandleRef handle)
		{
			BaseApiAnalyseLayoutDelegate function = Library.LoadFunction<BaseApiAnalyseLayoutDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// HandleRef keeps the managed object that owns the handle from being collected until the
		/// native call returns.
		/// </summary>
		internal static void BaseApiClear(HandleRef handle)
		{
			BaseApiClearDelegate function = Library.LoadFunction<BaseApiClearDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle);
		}

		/// <summary>
		/// The only BaseApi wrapper that takes no handle; it returns the pointer exactly as the
		/// native call gives it.
		/// </summary>
		internal static IntPtr BaseApiCreate()
		{
			BaseApiCreateDelegate function = Library.LoadFunction<BaseApiCreateDelegate>("BASEAPI_SetPolyBlockModeC");
			return function();
		}

		internal static void BaseApiDelete(HandleRef handle)
		{
			BaseApiDeleteDelegate function = Library.LoadFunction<BaseApiDeleteDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle);
		}

		/// <summary>
		/// Four results come back through out parameters written by native code. scriptName arrives
		/// as a raw pointer that this method does not convert to a string.
		/// </summary>
		internal static int BaseApiDetectOrientationScript(HandleRef handle, out int orientationDegrees, out float orientationConfidence, out IntPtr scriptName, out float scriptConfidence)
		{
			BaseApiDetectOrientationScriptDelegate function = Library.LoadFunction<BaseApiDetectOrientationScriptDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, out orientationDegrees, out orientationConfidence, out scriptName, out scriptConfidence);
		}

		/// <summary>
		/// Returns an int status alongside the value, and the value itself is read into an int
		/// rather than a bool.
		/// </summary>
		internal static int BaseApiGetBoolVariable(HandleRef handle, string name, out int value)
		{
			BaseApiGetBoolVariableDelegate function = Library.LoadFunction<BaseApiGetBoolVariableDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, name, out value);
		}

		/// <summary>
		/// Same status-plus-out pattern as the int and bool getters, with an eight-byte double out
		/// parameter.
		/// </summary>
		internal static int BaseApiGetDoubleVariable(HandleRef handle, string name, out double value)
		{
			BaseApiGetDoubleVariableDelegate function = Library.LoadFunction<BaseApiGetDoubleVariableDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, name, out value);
		}

		/// <summary>
		/// pageNumber is passed unchanged, and the text comes back as a raw pointer for the caller
		/// to convert.
		/// </summary>
		internal static IntPtr BaseApiGetHocrText(HandleRef handle, int pageNumber)
		{
			BaseApiGetHocrTextDelegate function = Library.LoadFunction<BaseApiGetHocrTextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, pageNumber);
		}

		internal static IntPtr BaseApiGetAltoText(HandleRef handle, int pageNumber)
		{
			BaseApiGetAltoTextDelegate function = Library.LoadFunction<BaseApiGetAltoTextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, pageNumber);
		}

		/// <summary>
		/// Returns a raw pointer, unlike BaseApiGetDatapath, whose delegate returns a marshaled
		/// string.
		/// </summary>
		internal static IntPtr BaseApiGetInputName(HandleRef handle)
		{
			BaseApiGetInputNameDelegate function = Library.LoadFunction<BaseApiGetInputNameDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static int BaseApiGetIntVariable(HandleRef handle, string name, out int value)
		{
			BaseApiGetIntVariableDelegate function = Library.LoadFunction<BaseApiGetIntVariableDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, name, out value);
		}

		internal static IntPtr BaseApiGetIterator(HandleRef handle)
		{
			BaseApiGetIteratorDelegate function = Library.LoadFunction<BaseApiGetIteratorDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// The native int return is read directly as PageSegMode, so a value with no matching
		/// member becomes an undefined enum value rather than an error.
		/// </summary>
		internal static PageSegMode BaseApiGetPageSegMode(HandleRef handle)
		{
			BaseApiGetPageSegModeDelegate function = Library.LoadFunction<BaseApiGetPageSegModeDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// name is marshaled under the default delegate CharSet, Ansi, as a null-terminated copy
		/// that lives only for the call.
		/// </summary>
		internal static IntPtr BaseApiGetStringVariable(HandleRef handle, string name)
		{
			BaseApiGetStringVariableDelegate function = Library.LoadFunction<BaseApiGetStringVariableDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, name);
		}

		internal static IntPtr BaseApiGetThresholdedImage(HandleRef handle)
		{
			BaseApiGetThresholdedImageDelegate function = Library.LoadFunction<BaseApiGetThresholdedImageDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// fileName is marshaled the same way as the string parameters of the variable getters.
		/// </summary>
		internal static void BaseApiPrintVariablesToFile(HandleRef handle, string fileName)
		{
			BaseApiPrintVariablesToFileDelegate function = Library.LoadFunction<BaseApiPrintVariablesToFileDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, fileName);
		}

		/// <summary>
		/// The delegate returns string, so the marshaler builds the managed string and the caller
		/// never handles a pointer.
		/// </summary>
		internal static string BaseApiGetDatapath(HandleRef handle)
		{
			BaseApiGetDatapathDelegate function = Library.LoadFunction<BaseApiGetDatapathDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static void BaseApiSetOutputName(HandleRef handle, string name)
		{
			BaseApiSetOutputNameDelegate function = Library.LoadFunction<BaseApiSetOutputNameDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, name);
		}

		/// <summary>
		/// Returns the raw text pointer; conversion to a managed string is left to the caller.
		/// </summary>
		internal static IntPtr BaseApiGetUtf8Text(HandleRef handle)
		{
			BaseApiGetUtf8TextDelegate function = Library.LoadFunction<BaseApiGetUtf8TextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// configsSize and variablesSize carry the array lengths separately because marshaled
		/// arrays lose their length. variablesSize is UIntPtr so its width follows the pointer
		/// size. The bool parameter is marshaled by default as a 4-byte value.
		/// </summary>
		internal static int BaseApiInit(HandleRef handle, string dataPath, string language, int mode, string[] configs, int configsSize, string[] variableNames, string[] variableValues, UIntPtr variablesSize, bool setOnlyNonDebugParams)
		{
			BaseApiInitDelegate function = Library.LoadFunction<BaseApiInitDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, dataPath, language, mode, configs, configsSize, variableNames, variableValues, variablesSize, setOnlyNonDebugParams);
		}

		internal static int BaseApiMeanTextConf(HandleRef handle)
		{
			BaseApiMeanTextConfDelegate function = Library.LoadFunction<BaseApiMeanTextConfDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// Both the handle and monitor are HandleRefs, so both owning objects stay alive across the
		/// call.
		/// </summary>
		internal static int BaseApiRecognize(HandleRef handle, HandleRef monitor)
		{
			BaseApiRecognizeDelegate function = Library.LoadFunction<BaseApiRecognizeDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, monitor);
		}

		/// <summary>
		/// value is a raw pointer, so the memory it points to must stay valid until the native call
		/// returns.
		/// </summary>
		internal static int BaseApiSetDebugVariable(HandleRef handle, string name, IntPtr value)
		{
			BaseApiSetDebugVariableDelegate function = Library.LoadFunction<BaseApiSetDebugVariableDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, name, value);
		}

		internal static void BaseApiSetImage(HandleRef handle, HandleRef pix)
		{
			BaseApiSetImageDelegate function = Library.LoadFunction<BaseApiSetImageDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, pix);
		}

		/// <summary>
		/// The setter pair for the input name: a string goes in here, while the getter returns a
		/// raw pointer.
		/// </summary>
		internal static void BaseApiSetInputName(HandleRef handle, string name)
		{
			BaseApiSetInputNameDelegate function = Library.LoadFunction<BaseApiSetInputNameDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, name);
		}

		internal static void BaseApiSetPageSegMode(HandleRef handle, PageSegMode mode)
		{
			BaseApiSetPageSegModeDelegate function = Library.LoadFunction<BaseApiSetPageSegModeDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, mode);
		}

		/// <summary>
		/// The region is given as left, top, width and height, unlike PageIteratorBoundingBox,
		/// which reports right and bottom edges.
		/// </summary>
		internal static void BaseApiSetRectangle(HandleRef handle, int left, int top, int width, int height)
		{
			BaseApiSetRectangleDelegate function = Library.LoadFunction<BaseApiSetRectangleDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, left, top, width, height);
		}

		internal static int BaseApiSetVariable(HandleRef handle, string name, IntPtr value)
		{
			BaseApiSetVariableDelegate function = Library.LoadFunction<BaseApiSetVariableDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, name, value);
		}

		/// <summary>
		/// These three delete helpers take a raw IntPtr rather than a HandleRef, so nothing here
		/// keeps any owning object alive during the call.
		/// </summary>
		internal static void DeleteBlockList(IntPtr pointer)
		{
			DeleteBlockListDelegate function = Library.LoadFunction<DeleteBlockListDelegate>("BASEAPI_SetPolyBlockModeC");
			function(pointer);
		}

		internal static void DeleteIntArray(IntPtr pointer)
		{
			DeleteIntArrayDelegate function = Library.LoadFunction<DeleteIntArrayDelegate>("BASEAPI_SetPolyBlockModeC");
			function(pointer);
		}

		internal static void DeleteText(IntPtr pointer)
		{
			DeleteTextDelegate function = Library.LoadFunction<DeleteTextDelegate>("BASEAPI_SetPolyBlockModeC");
			function(pointer);
		}

		/// <summary>
		/// Returns null instead of throwing when the native call yields a null pointer or the
		/// string conversion fails. Failing to resolve or run the export still throws, and
		/// LoadLibrary's check relies on that.
		/// </summary>
		internal static string GetVersion()
		{
			GetVersionDelegate function = Library.LoadFunction<GetVersionDelegate>("BASEAPI_SetPolyBlockModeC");
			IntPtr intPtr = function();
			if (intPtr == IntPtr.Zero)
			{
				return null;
			}
			try
			{
				// On macOS the pointer is read as ANSI. Other platforms use PtrToStringAuto, whose
				// character width follows the platform default.
				if (NativeLibraryLoader.RuntimeInformation.IsOSPlatform(NativeLibraryLoader.OSPlatform.OSX))
				{
					return Marshal.PtrToStringAnsi(intPtr);
				}
				return Marshal.PtrToStringAuto(intPtr);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Returns an int status and writes the baseline endpoints (x1, y1) and (x2, y2) to the out
		/// parameters.
		/// </summary>
		internal static int PageIteratorBaseline(HandleRef handle, PageIteratorLevel level, out int x1, out int y1, out int x2, out int y2)
		{
			PageIteratorBaselineDelegate function = Library.LoadFunction<PageIteratorBaselineDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level, out x1, out y1, out x2, out y2);
		}

		internal static void PageIteratorBegin(HandleRef handle)
		{
			PageIteratorBeginDelegate function = Library.LoadFunction<PageIteratorBeginDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle);
		}

		/// <summary>
		/// The native return is read directly as DynamicTesseract.PolyBlockType, with no range
		/// check.
		/// </summary>
		internal static DynamicTesseract.PolyBlockType PageIteratorBlockType(HandleRef handle)
		{
			PageIteratorBlockTypeDelegate function = Library.LoadFunction<PageIteratorBlockTypeDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// Reports edges rather than sizes, so width is right minus left; for example, left 10 and
		/// right 40 give 30.
		/// </summary>
		internal static int PageIteratorBoundingBox(HandleRef handle, PageIteratorLevel level, out int left, out int top, out int right, out int bottom)
		{
			PageIteratorBoundingBoxDelegate function = Library.LoadFunction<PageIteratorBoundingBoxDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level, out left, out top, out right, out bottom);
		}

		internal static IntPtr PageIteratorCopy(HandleRef handle)
		{
			PageIteratorCopyDelegate function = Library.LoadFunction<PageIteratorCopyDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static void PageIteratorDelete(HandleRef handle)
		{
			PageIteratorDeleteDelegate function = Library.LoadFunction<PageIteratorDeleteDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle);
		}

		internal static IntPtr PageIteratorGetBinaryImage(HandleRef handle, PageIteratorLevel level)
		{
			PageIteratorGetBinaryImageDelegate function = Library.LoadFunction<PageIteratorGetBinaryImageDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level);
		}

		/// <summary>
		/// Alongside the returned image pointer, left and top come back as out parameters;
		/// originalImage is a HandleRef, so its owner stays alive during the call.
		/// </summary>
		internal static IntPtr PageIteratorGetImage(HandleRef handle, PageIteratorLevel level, int padding, HandleRef originalImage, out int left, out int top)
		{
			PageIteratorGetImageDelegate function = Library.LoadFunction<PageIteratorGetImageDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level, padding, originalImage, out left, out top);
		}

		/// <summary>
		/// The position tests return int rather than bool, leaving the nonzero test to the caller.
		/// </summary>
		internal static int PageIteratorIsAtBeginningOf(HandleRef handle, PageIteratorLevel level)
		{
			PageIteratorIsAtBeginningOfDelegate function = Library.LoadFunction<PageIteratorIsAtBeginningOfDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level);
		}

		internal static int PageIteratorIsAtFinalElement(HandleRef handle, PageIteratorLevel level, PageIteratorLevel element)
		{
			PageIteratorIsAtFinalElementDelegate function = Library.LoadFunction<PageIteratorIsAtFinalElementDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level, element);
		}

		internal static int PageIteratorNext(HandleRef handle, PageIteratorLevel level)
		{
			PageIteratorNextDelegate function = Library.LoadFunction<PageIteratorNextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level);
		}

		/// <summary>
		/// Returns void; all four results arrive through out parameters, three read as enums and
		/// one as a float.
		/// </summary>
		internal static void PageIteratorOrientation(HandleRef handle, out Orientation orientation, out WritingDirection writingDirection, out TextLineOrder textLineOrder, out float deskewAngle)
		{
			PageIteratorOrientationDelegate function = Library.LoadFunction<PageIteratorOrientationDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, out orientation, out writingDirection, out textLineOrder, out deskewAngle);
		}

		internal static IntPtr ResultIteratorCopy(HandleRef handle)
		{
			ResultIteratorCopyDelegate function = Library.LoadFunction<ResultIteratorCopyDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static void ResultIteratorDelete(HandleRef handle)
		{
			ResultIteratorDeleteDelegate function = Library.LoadFunction<ResultIteratorDeleteDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle);
		}

		/// <summary>
		/// level is passed as the enum's underlying int, and the confidence comes back as a float.
		/// </summary>
		internal static float ResultIteratorGetConfidence(HandleRef handle, PageIteratorLevel level)
		{
			ResultIteratorGetConfidenceDelegate function = Library.LoadFunction<ResultIteratorGetConfidenceDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level);
		}

		/// <summary>
		/// Eight out parameters, with the bool outs using default 4-byte marshaling. The IntPtr
		/// return is passed back unconverted.
		/// </summary>
		internal static IntPtr ResultIteratorWordFontAttributes(HandleRef handle, out bool isBold, out bool isItalic, out bool isUnderlined, out bool isMonospace, out bool isSerif, out bool isSmallCaps, out int pointSize, out int fontId)
		{
			ResultIteratorWordFontAttributesDelegate function = Library.LoadFunction<ResultIteratorWordFontAttributesDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, out isBold, out isItalic, out isUnderlined, out isMonospace, out isSerif, out isSmallCaps, out pointSize, out fontId);
		}

		/// <summary>
		/// The delegate returns bool, which default marshaling reads as a 4-byte value where any
		/// nonzero value is true.
		/// </summary>
		internal static bool ResultIteratorWordIsFromDictionary(HandleRef handle)
		{
			ResultIteratorWordIsFromDictionaryDelegate function = Library.LoadFunction<ResultIteratorWordIsFromDictionaryDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static bool ResultIteratorWordIsNumeric(HandleRef handle)
		{
			ResultIteratorWordIsNumericDelegate function = Library.LoadFunction<ResultIteratorWordIsNumericDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static IntPtr ResultIteratorWordRecognitionLanguage(HandleRef handle)
		{
			ResultIteratorWordRecognitionLanguageDelegate function = Library.LoadFunction<ResultIteratorWordRecognitionLanguageDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// Superscript, subscript and drop-cap checks share the same 4-byte bool marshaling as the
		/// word checks above.
		/// </summary>
		internal static bool ResultIteratorSymbolIsSuperscript(HandleRef handle)
		{
			ResultIteratorSymbolIsSuperscriptDelegate function = Library.LoadFunction<ResultIteratorSymbolIsSuperscriptDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static bool ResultIteratorSymbolIsSubscript(HandleRef handle)
		{
			ResultIteratorSymbolIsSubscriptDelegate function = Library.LoadFunction<ResultIteratorSymbolIsSubscriptDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static bool ResultIteratorSymbolIsDropcap(HandleRef handle)
		{
			ResultIteratorSymbolIsDropcapDelegate function = Library.LoadFunction<ResultIteratorSymbolIsDropcapDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static IntPtr ResultIteratorGetPageIterator(HandleRef handle)
		{
			ResultIteratorGetPageIteratorDelegate function = Library.LoadFunction<ResultIteratorGetPageIteratorDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// Unlike the word checks, this returns a raw text pointer, and level decides which unit's
		/// text is requested.
		/// </summary>
		internal static IntPtr ResultIteratorGetUtf8Text(HandleRef handle, PageIteratorLevel level)
		{
			ResultIteratorGetUtf8TextDelegate function = Library.LoadFunction<ResultIteratorGetUtf8TextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, level);
		}

		internal static IntPtr ResultIteratorGetChoiceIterator(HandleRef handle)
		{
			ResultIteratorGetChoiceIteratorDelegate function = Library.LoadFunction<ResultIteratorGetChoiceIteratorDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static void ChoiceIteratorDelete(HandleRef handle)
		{
			ChoiceIteratorDeleteDelegate function = Library.LoadFunction<ChoiceIteratorDeleteDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle);
		}

		/// <summary>
		/// Returns an int rather than a bool, like the page iterator's Next.
		/// </summary>
		internal static int ChoiceIteratorNext(HandleRef handle)
		{
			ChoiceIteratorNextDelegate function = Library.LoadFunction<ChoiceIteratorNextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static IntPtr ChoiceIteratorGetUtf8Text(HandleRef handle)
		{
			ChoiceIteratorGetUtf8TextDelegate function = Library.LoadFunction<ChoiceIteratorGetUtf8TextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static float ChoiceIteratorGetConfidence(HandleRef handle)
		{
			ChoiceIteratorGetConfidenceDelegate function = Library.LoadFunction<ChoiceIteratorGetConfidenceDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// word goes through the default Ansi string marshaling, and the int result is returned
		/// unchanged.
		/// </summary>
		internal static int BaseApiIsValidWord(HandleRef handle, string word)
		{
			BaseApiIsValidWordDelegate function = Library.LoadFunction<BaseApiIsValidWordDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, word);
		}

		/// <summary>
		/// The renderer constructors take an output base string and return a raw pointer, with no
		/// check for IntPtr.Zero.
		/// </summary>
		internal static IntPtr TextRendererCreate(string outputBase)
		{
			TextRendererCreateDelegate function = Library.LoadFunction<TextRendererCreateDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(outputBase);
		}

		internal static IntPtr HocrRendererCreate(string outputBase)
		{
			HocrRendererCreateDelegate function = Library.LoadFunction<HocrRendererCreateDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(outputBase);
		}

		internal static IntPtr HocrRendererCreateWithFontInfo(string outputBase, int fontInfo)
		{
			HocrRendererCreateWithFontInfoDelegate function = Library.LoadFunction<HocrRendererCreateWithFontInfoDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(outputBase, fontInfo);
		}

		/// <summary>
		/// dataDirectory is a raw pointer rather than a string, so the caller must marshal it and
		/// keep it valid; textOnly is passed as an int.
		/// </summary>
		internal static IntPtr PdfRendererCreate(string outputBase, IntPtr dataDirectory, int textOnly)
		{
			PdfRendererCreateDelegate function = Library.LoadFunction<PdfRendererCreateDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(outputBase, dataDirectory, textOnly);
		}

		internal static IntPtr UnlvRendererCreate(string outputBase)
		{
			UnlvRendererCreateDelegate function = Library.LoadFunction<UnlvRendererCreateDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(outputBase);
		}

		internal static IntPtr BoxTextRendererCreate(string outputBase)
		{
			BoxTextRendererCreateDelegate function = Library.LoadFunction<BoxTextRendererCreateDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(outputBase);
		}

		internal static void DeleteResultRenderer(HandleRef handle)
		{
			DeleteResultRendererDelegate function = Library.LoadFunction<DeleteResultRendererDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle);
		}

		/// <summary>
		/// Takes two HandleRefs, so both owning objects stay alive across the call.
		/// </summary>
		internal static void ResultRendererInsert(HandleRef handle, HandleRef next)
		{
			ResultRendererInsertDelegate function = Library.LoadFunction<ResultRendererInsertDelegate>("BASEAPI_SetPolyBlockModeC");
			function(handle, next);
		}

		internal static IntPtr ResultRendererNext(HandleRef handle)
		{
			ResultRendererNextDelegate function = Library.LoadFunction<ResultRendererNextDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// title is a raw pointer here, unlike the string parameters of the renderer constructors,
		/// so the caller prepares its memory.
		/// </summary>
		internal static int ResultRendererBeginDocument(HandleRef handle, IntPtr title)
		{
			ResultRendererBeginDocumentDelegate function = Library.LoadFunction<ResultRendererBeginDocumentDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, title);
		}

		internal static int ResultRendererAddImage(HandleRef handle, HandleRef api)
		{
			ResultRendererAddImageDelegate function = Library.LoadFunction<ResultRendererAddImageDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle, api);
		}

		internal static int ResultRendererEndDocument(HandleRef handle)
		{
			ResultRendererEndDocumentDelegate function = Library.LoadFunction<ResultRendererEndDocumentDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static IntPtr ResultRendererGetExtension(HandleRef handle)
		{
			ResultRendererGetExtensionDelegate function = Library.LoadFunction<ResultRendererGetExtensionDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static IntPtr ResultRendererGetTitle(HandleRef handle)
		{
			ResultRendererGetTitleDelegate function = Library.LoadFunction<ResultRendererGetTitleDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		internal static int ResultRendererGetImageNumber(HandleRef handle)
		{
			ResultRendererGetImageNumberDelegate function = Library.LoadFunction<ResultRendererGetImageNumberDelegate>("BASEAPI_SetPolyBlockModeC");
			return function(handle);
		}

		/// <summary>
		/// Runs before the first use of the class, so the lock object, names and list exist before
		/// any read of Library. ExtraLibraryPaths starts empty with capacity 1.
		/// </summary>
		static TesseractNativeApi()
		{
			libraryType = typeof(TesseractNativeApi);
			primaryLibraryName = "Tesseract50_native";
			libraryFileNames = new string[4]
			{
				"tesseract50_ironocr",
				"liblept170",
				"libtiff-5x64",
				"libprotobuf-lite"
			};
			ExtraLibraryPaths = new List<string>(1);
			customLibraryPath = null;
		}

		/// <summary>
		/// Each delegate is declared Cdecl, so the caller cleans up the stack as the C convention
		/// requires.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetComponentImagesDelegate(HandleRef handle, PageIteratorLevel level, int textOnly, IntPtr pixa, IntPtr blockIds);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiAnalyseLayoutDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiClearDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiCreateDelegate();

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiDeleteDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiDetectOrientationScriptDelegate(HandleRef handle, out int orientationDegrees, out float orientationConfidence, out IntPtr scriptName, out float scriptConfidence);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiGetBoolVariableDelegate(HandleRef handle, string name, out int value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiGetDoubleVariableDelegate(HandleRef handle, string name, out double value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetHocrTextDelegate(HandleRef handle, int pageNumber);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetAltoTextDelegate(HandleRef handle, int pageNumber);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetInputNameDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiGetIntVariableDelegate(HandleRef handle, string name, out int value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetIteratorDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate PageSegMode BaseApiGetPageSegModeDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetStringVariableDelegate(HandleRef handle, string name);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetThresholdedImageDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiPrintVariablesToFileDelegate(HandleRef handle, string fileName);

		/// <summary>
		/// The string return makes the marshaler convert the native character pointer when the call
		/// returns.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate string BaseApiGetDatapathDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiSetOutputNameDelegate(HandleRef handle, string name);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetUtf8TextDelegate(HandleRef handle);

		/// <summary>
		/// Each string[] is marshaled as an array of pointers to Ansi copies, which is why the
		/// sizes travel as separate arguments.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiInitDelegate(HandleRef handle, string dataPath, string language, int mode, string[] configs, int configsSize, string[] variableNames, string[] variableValues, UIntPtr variablesSize, bool setOnlyNonDebugParams);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiMeanTextConfDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiRecognizeDelegate(HandleRef handle, HandleRef monitor);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiSetDebugVariableDelegate(HandleRef handle, string name, IntPtr value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiSetImageDelegate(HandleRef handle, HandleRef pix);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiSetInputNameDelegate(HandleRef handle, string name);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiSetPageSegModeDelegate(HandleRef handle, PageSegMode mode);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void BaseApiSetRectangleDelegate(HandleRef handle, int left, int top, int width, int height);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiSetVariableDelegate(HandleRef handle, string name, IntPtr value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DeleteBlockListDelegate(IntPtr pointer);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DeleteIntArrayDelegate(IntPtr pointer);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DeleteTextDelegate(IntPtr pointer);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr GetVersionDelegate();

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int PageIteratorBaselineDelegate(HandleRef handle, PageIteratorLevel level, out int x1, out int y1, out int x2, out int y2);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void PageIteratorBeginDelegate(HandleRef handle);

		/// <summary>
		/// The enum return type means no conversion step is written in the wrapper.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate DynamicTesseract.PolyBlockType PageIteratorBlockTypeDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int PageIteratorBoundingBoxDelegate(HandleRef handle, PageIteratorLevel level, out int left, out int top, out int right, out int bottom);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr PageIteratorCopyDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void PageIteratorDeleteDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr PageIteratorGetBinaryImageDelegate(HandleRef handle, PageIteratorLevel level);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr PageIteratorGetImageDelegate(HandleRef handle, PageIteratorLevel level, int padding, HandleRef originalImage, out int left, out int top);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int PageIteratorIsAtBeginningOfDelegate(HandleRef handle, PageIteratorLevel level);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int PageIteratorIsAtFinalElementDelegate(HandleRef handle, PageIteratorLevel level, PageIteratorLevel element);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int PageIteratorNextDelegate(HandleRef handle, PageIteratorLevel level);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void PageIteratorOrientationDelegate(HandleRef handle, out Orientation orientation, out WritingDirection writingDirection, out TextLineOrder textLineOrder, out float deskewAngle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorCopyDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void ResultIteratorDeleteDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate float ResultIteratorGetConfidenceDelegate(HandleRef handle, PageIteratorLevel level);

		/// <summary>
		/// The bool out parameters use the same 4-byte default as the bool return values of the
		/// delegates below.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorWordFontAttributesDelegate(HandleRef handle, out bool isBold, out bool isItalic, out bool isUnderlined, out bool isMonospace, out bool isSerif, out bool isSmallCaps, out int pointSize, out int fontId);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool ResultIteratorWordIsFromDictionaryDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool ResultIteratorWordIsNumericDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorWordRecognitionLanguageDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool ResultIteratorSymbolIsSuperscriptDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool ResultIteratorSymbolIsSubscriptDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool ResultIteratorSymbolIsDropcapDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorGetPageIteratorDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorGetUtf8TextDelegate(HandleRef handle, PageIteratorLevel level);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorGetChoiceIteratorDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void ChoiceIteratorDeleteDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ChoiceIteratorNextDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ChoiceIteratorGetUtf8TextDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate float ChoiceIteratorGetConfidenceDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int BaseApiIsValidWordDelegate(HandleRef handle, string word);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr TextRendererCreateDelegate(string outputBase);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr HocrRendererCreateDelegate(string outputBase);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr HocrRendererCreateWithFontInfoDelegate(string outputBase, int fontInfo);

		/// <summary>
		/// dataDirectory is an IntPtr here, so no string marshaling applies to it.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr PdfRendererCreateDelegate(string outputBase, IntPtr dataDirectory, int textOnly);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr UnlvRendererCreateDelegate(string outputBase);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr BoxTextRendererCreateDelegate(string outputBase);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void DeleteResultRendererDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void ResultRendererInsertDelegate(HandleRef handle, HandleRef next);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultRendererNextDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ResultRendererBeginDocumentDelegate(HandleRef handle, IntPtr title);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ResultRendererAddImageDelegate(HandleRef handle, HandleRef api);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ResultRendererEndDocumentDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultRendererGetExtensionDelegate(HandleRef handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr ResultRendererGetTitleDelegate(HandleRef handle);

		/// <summary>
		/// The image number comes back as a plain int, with no status code or out parameter.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ResultRendererGetImageNumberDelegate(HandleRef handle);
	}
}
