/*
 * Loads a native library once per process and exposes its exported functions as static wrapper
 * methods. Every wrapper reads vpwptj, which performs the first load under a lock and afterwards
 * returns the cached library or rethrows the cached load failure. The wrapper then resolves a
 * named export into one of the Cdecl delegate types declared here and invokes it. The load uses
 * the file given to bgruvl when one is set, otherwise the factory with libraryName,
 * libraryCandidates and piqxfv, and it counts as done only once the "TessVersion" export can be
 * invoked. bgruvl and piqxfv must be set before the first wrapper call, because nothing reloads
 * later.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NativeLibraryLoader;
using System.IO;
using System.Linq;
using DynamicTesseract;
using System.Threading;

namespace IronOcr.Assets.Extensions
{
	/// <summary>
	/// Holds no instance state. All shared state is the static load bookkeeping below, guarded by a
	/// lock on libraryType.
	/// </summary>
	internal static class TesseractInterop
	{
		/// <summary>
		/// Each delegate mirrors the signature of one native export and must match it exactly. The
		/// Cdecl attribute tells the marshaler that the native function uses the C calling
		/// convention, and a mismatch in convention, parameter count or parameter widths corrupts
		/// the call. HandleRef parameters pass the wrapped pointer while keeping the owning managed
		/// object alive until the native call returns.
		/// </summary>
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiAnalyseLayoutFunction(HandleRef handle, tlpzmh p1, int p2, nint p3, nint p4);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiClearFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiClearAdaptiveClassifierFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiCreateFunction();
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiDeleteFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiDetectOrientationFunction(HandleRef handle, out int p1, out float p2, out nint p3, out float p4);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiGetIntVariableFunction(HandleRef handle, string p1, out int p2);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiGetDoubleVariableFunction(HandleRef handle, string p1, out double p2);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetIteratorFunction(HandleRef handle, int p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetMutableIteratorFunction(HandleRef handle, int p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetOsdResultsFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiSetDictVariableFunction(HandleRef handle, string p1, out int p2);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetThresholdedImageFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate tlpzmi BaseApiGetThresholdedImageScaleFactorFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetStringVariableFunction(HandleRef handle, string p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiGetUtf8TextFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiInit1Function(HandleRef handle, string p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate string BaseApiGetSourceYResolutionFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiInit4Function(HandleRef handle, string p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr BaseApiListConfigsFunction(HandleRef handle);
		/// <summary>
		/// The three string[] parameters are marshalled as arrays of native string pointers. nuint
		/// p8 is pointer-sized, so its width follows the process bitness.
		/// </summary>
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int ProcessPagesFunction(HandleRef handle, string p1, string p2, int p3, string[] p4, int p5, string[] p6, string[] p7, nuint p8, bool p9);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiMeanTextConfFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiProcessPageFunction(HandleRef handle, HandleRef p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiSetDebugVariableFunction(HandleRef handle, string p1, IntPtr p2);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiSetInputImageFunction(HandleRef handle, HandleRef p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiSetVariableFunction(HandleRef handle, string p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiSetSourceResolutionFunction(HandleRef handle, tlpzmi p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void BaseApiSetRectangleFunction(HandleRef handle, int p1, int p2, int p3, int p4);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiReadConfigFileFunction(HandleRef handle, string p1, IntPtr p2);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void PageIteratorBeginFunction(IntPtr id);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void PageIteratorDeleteFunction(IntPtr id);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void MonitorDeleteFunction(IntPtr id);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr VersionFunction();
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int PageIteratorBoundingBoxFunction(HandleRef handle, tlpzmh p1, out int p2, out int p3, out int p4, out int p5);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void PageIteratorDeleteInternalFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate PolyBlockType PageIteratorBlockTypeFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int PageIteratorBlockPolygonFunction(HandleRef handle, tlpzmh p1, out int p2, out int p3, out int p4, out int p5);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr PageIteratorCopyFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void PageIteratorBeginInternalFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr PageIteratorGetBinaryImageFunction(HandleRef handle, tlpzmh p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr PageIteratorGetImageFunction(HandleRef handle, tlpzmh p1, int p2, HandleRef p3, out int p4, out int p5);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int PageIteratorHasFunction(HandleRef handle, tlpzmh p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int PageIteratorBaselineFunction(HandleRef handle, tlpzmh p1, tlpzmh p2);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int PageIteratorNextFunction(HandleRef handle, tlpzmh p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void PageIteratorOrientationFunction(HandleRef handle, out tlpzmg p1, out tlpzmn p2, out tlpzmm p3, out float p4);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr PageIteratorParagraphIsLtrFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void PageIteratorParagraphInfoFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate float PageIteratorSetJustificationFunction(HandleRef handle, tlpzmh p1);
		/// <summary>
		/// Each out bool uses the default four-byte boolean marshalling, so the native function
		/// must write 32-bit values into them.
		/// </summary>
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorWordFontAttributesFunction(HandleRef handle, out bool p1, out bool p2, out bool p3, out bool p4, out bool p5, out bool p6, out int p7, out int p8);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate bool ResultIteratorWordIsBoldFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate bool ResultIteratorWordIsItalicFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorWordIsUnderlinedFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate bool ResultIteratorWordIsMonospaceFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate bool ResultIteratorWordIsSerifFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate bool ResultIteratorWordIsSmallCapsFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorGetPageIteratorFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorGetUtf8TextFunction(HandleRef handle, tlpzmh p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorGetChoiceIteratorFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void ResultIteratorDeleteFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int ResultIteratorNextWordIsNewLineFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr ResultIteratorGetUnicharConfidenceFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate float ResultIteratorConfidenceFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int BaseApiInit2Function(HandleRef handle, string p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeFileOpenFunction(string path);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeFileOpenSecondaryFunction(string path);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeAllocateFunction(string path, int p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeWriteFunction(string path, nint p1, int p2);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeDuplicateStringFunction(string path);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeStringLengthFunction(string path);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void NativeCloseFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate void NativeClosePairFunction(HandleRef handle, HandleRef p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeFileOpenHandleFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int NativeFreeFunction(HandleRef handle, IntPtr p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int NativeClosePairResultFunction(HandleRef handle, HandleRef p1);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int NativeSeekFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeTellFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate IntPtr NativeReadFunction(HandleRef handle);
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private delegate int NativeRewindFunction(HandleRef handle);
		/// <summary>
		/// Serves both as the lock object for the first load and as the name printed in every load
		/// error message.
		/// </summary>
		private static Type libraryType;
		private static readonly string libraryName;
		/// <summary>
		/// Passed unchanged to the library factory when no custom path is set.
		/// </summary>
		internal static readonly string[] libraryCandidates;
		/// <summary>
		/// Starts empty. Its contents are copied with ToArray at load time and passed to the
		/// factory, so entries added after the first load have no effect.
		/// </summary>
		public static List<string> piqxfv;
		/// <summary>
		/// Full path set by bgruvl. When it is null or whitespace, the factory is used instead.
		/// </summary>
		private static string customLibraryPath;
		/// <summary>
		/// The loaded library that every wrapper resolves exports from. It stays null if loading
		/// never assigns it.
		/// </summary>
		private static NativeLibrary library;
		/// <summary>
		/// Set at the start of the first load, before anything can throw, so later callers never
		/// retry a failed load. It is read only under the lock.
		/// </summary>
		private static bool loadAttempted;
		/// <summary>
		/// Volatile so that the lock-free fast path in vpwptj sees it. Because it is written last,
		/// in the finally block of EnsureLoaded, a reader that sees true also sees the final values
		/// of library and loadException.
		/// </summary>
		private static volatile bool loadCompleted;
		/// <summary>
		/// Holds whatever escaped the first load. Once set, the same exception object is rethrown
		/// on every later access.
		/// </summary>
		private static Exception loadException;

		/// <summary>
		/// Sets or clears the custom library file used by the next load. A non-null value must pass
		/// File.Exists and is stored as a full path resolved against the current directory at call
		/// time, so "lib.so" becomes that directory joined with lib.so. A value that fails the
		/// check throws before any state changes. Null clears the override so that the factory is
		/// used. Calling this after the first load changes the field, but the library is not
		/// reloaded.
		/// </summary>
		public static void bgruvl(string cch)
		{
            if (cch != null)
            {
                if (File.Exists(cch))
                {
                    customLibraryPath = Path.GetFullPath(cch);
                }
                else
                {
                    throw new Exception("Specified native directory is missing: " + cch);
                }
            }
            else
            {
                customLibraryPath = null;
            }
        }
		/// <summary>
		/// Returns the loaded library, performing the load on first use. Completed loads take the
		/// lock-free path. Otherwise the caller locks libraryType, and if another thread finished
		/// loading while it waited, loadAttempted is already true, so the cached library or
		/// exception is returned without a second attempt.
		/// </summary>
		public static NativeLibrary vpwptj
		{
			get
			{
				// The body always returns or throws, so this loop runs at most once and acts as an
				// if.
				while (loadCompleted)
				{
					if (loadException != null)
					{
						throw loadException;
					}
					return library;
				}
				Type obj = libraryType;
				bool flag = false;
				try
				{
					// The ref flag form records whether the lock was actually taken, so the
					// finally block releases it only in that case.
					Monitor.Enter(obj, ref flag);
					if (!loadAttempted)
					{
						// EnsureLoaded throws on failure, and the exception leaves through the
						// finally block, which releases the lock. On success, the library it just
						// assigned is returned.
						EnsureLoaded();
						return library;
					}
					// Reached by threads that waited on the lock, and also by the reentrant call
					// from GetVersion during the load itself. In that second case loadAttempted is
					// already true and loadException is still null, so the library assigned
					// moments earlier is returned.
					if (loadException != null)
					{
						throw loadException;
					}
					return library;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		/// <summary>
		/// Must run with the lock on libraryType held. Makes one load attempt and, if it fails, one
		/// retry, then records the outcome so that it is never repeated.
		/// </summary>
		private static void EnsureLoaded()
		{
			// Like the loop in vpwptj, this runs at most once. It keeps a second call from loading
			// again.
			while (loadAttempted)
			{
				if (loadException != null)
				{
					throw loadException;
				}
				return;
			}
			// Set before loading begins, so that even a failure leaves the load marked as
			// attempted.
			loadAttempted = true;
			try
			{
				try
				{
					// LoadNativeLibrary wraps every failure in tlpzmt, so any failure of the first
					// attempt reaches the retry below.
					LoadNativeLibrary();
				}
				catch (tlpzmt innerException)
				{
					try
					{
						RetryLoad();
					}
					catch (Exception inner)
					{
						string message = string.Format("Unable to load native library {0}.", libraryType);
						// When both attempts fail, both exceptions are kept: the first attempt's
						// as the first inner exception and the retry's as the second.
						throw new AggregateException(message, new Exception[2] { innerException, inner });
					}
				}
			}
			catch (Exception ex)
			{
				// Records either the AggregateException from a failed retry or anything else
				// escaping the block. The same object is thrown to this caller and replayed to all
				// later ones.
				loadException = ex;
				throw loadException;
			}
			finally
			{
				// Runs on success and failure alike, after loadException has been assigned, which
				// makes the fast path in vpwptj valid for both outcomes.
				loadCompleted = true;
			}
		}

		/// <summary>
		/// Second load attempt: tlpzob.ayjqlf runs first, then LoadNativeLibrary is called again.
		/// Its exceptions propagate to EnsureLoaded.
		/// </summary>
		private static void RetryLoad()
		{
			tlpzob.ayjqlf();
			LoadNativeLibrary();
		}

		/// <summary>
		/// Creates the library and verifies it by invoking an export. Every failure leaves as
		/// tlpzmt, and a failure raised inside this method is wrapped twice.
		/// </summary>
		private static void LoadNativeLibrary()
		{
			try
			{
				// Each path through the body ends in break or throw, so it runs at most once. When
				// tlpzms.facxut() returns false, the body is skipped and the method returns
				// normally without touching library.
				while (tlpzms.facxut())
				{
					// A path set through bgruvl takes priority. Whitespace counts as unset.
					if (!string.IsNullOrWhiteSpace(customLibraryPath))
					{
						library = new NativeLibrary(customLibraryPath);
					}
					else
					{
						// piqxfv.ToArray takes a snapshot of the list at this moment.
						library = TalneRexLibraryFactory.CreateCrossPlatformNative(libraryName, libraryCandidates, asyncInitializeAtCreateTime: true, piqxfv.ToArray());
					}
					// A null object or a zero handle counts as failure, which sends EnsureLoaded
					// into its retry.
					if (library == null || library.Handle == IntPtr.Zero)
					{
						throw new tlpzmt(string.Format("Unable to load native library {0}.", libraryType));
					}
					try
					{
						// Used only as a probe. Its return value is ignored, and only an exception
						// from resolving or invoking the export marks the library as unusable.
						// This call reenters vpwptj on the same thread while the lock is held.
						// Monitor locks are reentrant and loadAttempted is already true, so the
						// call gets the library assigned just above.
						GetVersion();
						break;
					}
					catch (Exception ex2)
					{
						throw new tlpzmt(string.Format("Native library {0}: Unable to acquire entry point.", libraryType), ex2);
					}
				}
			}
			catch (Exception ex)
			{
				// Also catches the tlpzmt raised above, so callers see this general message with
				// the specific cause as the InnerException.
				throw new tlpzmt(string.Format("Unable to load native library {0}: An exception was thrown.", libraryType), ex);
			}
		}

		/// <summary>
		/// Every wrapper from here on follows one pattern. It reads vpwptj, which may trigger the
		/// first load or rethrow a stored load failure, calls LoadFunction with the export name,
		/// and invokes the delegate with the arguments unchanged. No delegate is stored in this
		/// class, so LoadFunction runs on every call.
		/// </summary>
		internal static IntPtr BaseApiAnalyseLayout(HandleRef handle, tlpzmh lang_IMAGE, int level, IntPtr size, IntPtr outputbase)
		{
			return vpwptj.LoadFunction<BaseApiAnalyseLayoutFunction>("TessBaseAPIAnalyzeLayout").Invoke(handle, lang_IMAGE, level, size, outputbase);
		}

		internal static IntPtr BaseApiClear(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiClearFunction>("TessBaseAPIClear").Invoke(handle);
		}

		internal static void BaseApiClearAdaptiveClassifier(HandleRef handle)
		{
			vpwptj.LoadFunction<BaseApiClearAdaptiveClassifierFunction>("TessBaseAPIClearAdaptiveClassifier").Invoke(handle);
		}

		internal static IntPtr BaseApiCreate()
		{
			return vpwptj.LoadFunction<BaseApiCreateFunction>("TessBaseAPICreate").Invoke();
		}

		internal static void BaseApiDelete(HandleRef handle)
		{
			vpwptj.LoadFunction<BaseApiDeleteFunction>("TessBaseAPIDelete").Invoke(handle);
		}

		/// <summary>
		/// Binds the export TessBaseAPIDetectOS. The four out values are whatever the native
		/// function writes.
		/// </summary>
		internal static int BaseApiDetectOrientation(HandleRef handle, out int x, out float y, out IntPtr outputimage, out float max_conf)
		{
			return vpwptj.LoadFunction<BaseApiDetectOrientationFunction>("TessBaseAPIDetectOS").Invoke(handle, out x, out y, out outputimage, out max_conf);
		}

		internal static int BaseApiGetIntVariable(HandleRef handle, string variableName, out int value)
		{
			return vpwptj.LoadFunction<BaseApiGetIntVariableFunction>("TessBaseAPIGetIntVariable").Invoke(handle, variableName, out value);
		}

		internal static int BaseApiGetDoubleVariable(HandleRef handle, string variableName, out double value)
		{
			return vpwptj.LoadFunction<BaseApiGetDoubleVariableFunction>("TessBaseAPIGetDoubleVariable").Invoke(handle, variableName, out value);
		}

		/// <summary>
		/// BaseApiGetIterator and BaseApiGetMutableIterator pass level through unchanged and return
		/// the native pointer as is, including zero.
		/// </summary>
		internal static IntPtr BaseApiGetIterator(HandleRef handle, int level)
		{
			return vpwptj.LoadFunction<BaseApiGetIteratorFunction>("TessBaseAPIGetIterator").Invoke(handle, level);
		}

		internal static IntPtr BaseApiGetMutableIterator(HandleRef handle, int level)
		{
			return vpwptj.LoadFunction<BaseApiGetMutableIteratorFunction>("TessBaseAPIGetMutableIterator").Invoke(handle, level);
		}

		internal static IntPtr BaseApiGetOsdResults(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiGetOsdResultsFunction>("TessBaseAPIGetOsdResults").Invoke(handle);
		}

		internal static int BaseApiSetDictVariable(HandleRef handle, string varName, out int value)
		{
			return vpwptj.LoadFunction<BaseApiSetDictVariableFunction>("TessBaseAPISetDictVariable").Invoke(handle, varName, out value);
		}

		internal static IntPtr BaseApiGetThresholdedImage(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiGetThresholdedImageFunction>("TessBaseAPIGetThresholdedImage").Invoke(handle);
		}

		/// <summary>
		/// The tlpzmi value crosses the native boundary by value here, as it does in
		/// BaseApiSetSourceResolution, so its layout must match the native type.
		/// </summary>
		internal static tlpzmi BaseApiGetThresholdedImageScaleFactor(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiGetThresholdedImageScaleFactorFunction>("TessBaseAPIGetThresholdedImageScaleFactor").Invoke(handle);
		}

		internal static IntPtr BaseApiGetStringVariable(HandleRef handle, string variableName)
		{
			return vpwptj.LoadFunction<BaseApiGetStringVariableFunction>("TessBaseAPIGetStringVariable").Invoke(handle, variableName);
		}

		internal static IntPtr BaseApiGetUtf8Text(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiGetUtf8TextFunction>("TessBaseAPIGetUTF8Text").Invoke(handle);
		}

		internal static void BaseApiInit1(HandleRef handle, string pathName)
		{
			vpwptj.LoadFunction<BaseApiInit1Function>("TessBaseAPIInit1").Invoke(handle, pathName);
		}

		internal static string BaseApiGetSourceYResolution(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiGetSourceYResolutionFunction>("TessBaseAPIGetSourceYResolution").Invoke(handle);
		}

		internal static void BaseApiInit4(HandleRef handle, string language)
		{
			vpwptj.LoadFunction<BaseApiInit4Function>("TessBaseAPIInit4").Invoke(handle, language);
		}

		internal static IntPtr BaseApiListConfigs(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiListConfigsFunction>("TessBaseAPIListConfigs").Invoke(handle);
		}

		/// <summary>
		/// Binds an export whose name does not follow the TessBaseAPI pattern. All ten arguments
		/// are passed through in order.
		/// </summary>
		internal static int ProcessPages(HandleRef handle, string outputBase, string inputFilename, int pageIndex, string[] encodings, int encoding_length, string[] answer, string[] error, nuint timeoutSeconds, bool isDebugMode)
		{
			return vpwptj.LoadFunction<ProcessPagesFunction>("ProcessPagesForIronTesseract").Invoke(handle, outputBase, inputFilename, pageIndex, encodings, encoding_length, answer, error, timeoutSeconds, isDebugMode);
		}

		internal static int BaseApiMeanTextConf(HandleRef handle)
		{
			return vpwptj.LoadFunction<BaseApiMeanTextConfFunction>("TessBaseAPIMeanTextConf").Invoke(handle);
		}

		internal static int BaseApiProcessPage(HandleRef handle, HandleRef res_it)
		{
			return vpwptj.LoadFunction<BaseApiProcessPageFunction>("TessBaseAPIProcessPage").Invoke(handle, res_it);
		}

		internal static int BaseApiSetDebugVariable(HandleRef handle, string filename, IntPtr environment)
		{
			return vpwptj.LoadFunction<BaseApiSetDebugVariableFunction>("TessBaseAPISetDebugVariable").Invoke(handle, filename, environment);
		}

		internal static void BaseApiSetInputImage(HandleRef handle, HandleRef files)
		{
			vpwptj.LoadFunction<BaseApiSetInputImageFunction>("TessBaseAPISetInputImage").Invoke(handle, files);
		}

		internal static void BaseApiSetVariable(HandleRef handle, string names)
		{
			vpwptj.LoadFunction<BaseApiSetVariableFunction>("TessBaseAPISetVariable").Invoke(handle, names);
		}

		internal static void BaseApiSetSourceResolution(HandleRef handle, tlpzmi x_res)
		{
			vpwptj.LoadFunction<BaseApiSetSourceResolutionFunction>("TessBaseAPISetSourceResolution").Invoke(handle, x_res);
		}

		internal static void BaseApiSetRectangle(HandleRef handle, int left, int top, int width, int height)
		{
			vpwptj.LoadFunction<BaseApiSetRectangleFunction>("TessBaseAPISetRectangle").Invoke(handle, left, top, width, height);
		}

		internal static int BaseApiReadConfigFile(HandleRef handle, string nm, IntPtr number)
		{
			return vpwptj.LoadFunction<BaseApiReadConfigFileFunction>("TessBaseAPIReadConfigFile").Invoke(handle, nm, number);
		}

		/// <summary>
		/// PageIteratorBegin, PageIteratorDelete and MonitorDelete take a raw IntPtr rather than a
		/// HandleRef, so nothing here keeps a managed owner alive during the call. The caller must
		/// keep it alive.
		/// </summary>
		internal static void PageIteratorBegin(IntPtr id)
		{
			vpwptj.LoadFunction<PageIteratorBeginFunction>("TessPageIteratorBegin").Invoke(id);
		}

		internal static void PageIteratorDelete(IntPtr id)
		{
			vpwptj.LoadFunction<PageIteratorDeleteFunction>("TessPageIteratorDelete").Invoke(id);
		}

		internal static void MonitorDelete(IntPtr id)
		{
			vpwptj.LoadFunction<MonitorDeleteFunction>("TessMonitorDelete").Invoke(id);
		}

		/// <summary>
		/// Returns the native version string, or null when the export returns a zero pointer or the
		/// conversion fails. Exceptions from loading or invoking the export are outside the try
		/// block and propagate, which LoadNativeLibrary relies on to detect an unusable library.
		/// </summary>
		internal static string GetVersion()
		{
			IntPtr intPtr = vpwptj.LoadFunction<VersionFunction>("TessVersion").Invoke();
			if (intPtr == IntPtr.Zero)
			{
				return null;
			}
			try
			{
				// On Windows the bytes are read as ANSI. Elsewhere PtrToStringAuto is used, which
				// on non-Windows .NET reads UTF-8.
				if (NativeLibraryLoader.RuntimeInformation.IsOSPlatform(NativeLibraryLoader.OSPlatform.Windows))
				{
					return Marshal.PtrToStringAnsi(intPtr);
				}
				return Marshal.PtrToStringAuto(intPtr);
			}
			catch
			{
				// Any conversion failure yields null rather than an exception, so the probe in
				// LoadNativeLibrary still succeeds.
				return null;
			}
		}


		/// <summary>
		/// BoundingBox and BlockPolygon share a signature. WHICH selects the element, the native
		/// code fills the four out ints, and the int result is returned unchanged for the caller to
		/// check.
		/// </summary>
		internal static int PageIteratorBoundingBox(HandleRef handle, tlpzmh WHICH, out int left, out int top, out int right, out int bottom)
		{
			return vpwptj.LoadFunction<PageIteratorBoundingBoxFunction>("TessPageIteratorBoundingBoxInternal").Invoke(handle, WHICH, out left, out top, out right, out bottom);
		}

		internal static void PageIteratorDeleteInternal(HandleRef handle)
		{
			vpwptj.LoadFunction<PageIteratorDeleteInternalFunction>("TessPageIteratorDeleteInternal").Invoke(handle);
		}

		internal static PolyBlockType PageIteratorBlockType(HandleRef handle)
		{
			return vpwptj.LoadFunction<PageIteratorBlockTypeFunction>("TessPageIteratorBlockTypeInternal").Invoke(handle);
		}

		internal static int PageIteratorBlockPolygon(HandleRef handle, tlpzmh WHICH, out int left, out int top, out int right, out int bottom)
		{
			return vpwptj.LoadFunction<PageIteratorBlockPolygonFunction>("TessPageIteratorBlockPolygonInternal").Invoke(handle, WHICH, out left, out top, out right, out bottom);
		}

		internal static IntPtr PageIteratorCopy(HandleRef handle)
		{
			return vpwptj.LoadFunction<PageIteratorCopyFunction>("TessPageIteratorCopyInternal").Invoke(handle);
		}

		internal static void PageIteratorBeginInternal(HandleRef handle)
		{
			vpwptj.LoadFunction<PageIteratorBeginInternalFunction>("TessPageIteratorBeginInternal").Invoke(handle);
		}

		internal static IntPtr PageIteratorGetBinaryImage(HandleRef handle, tlpzmh WHICH)
		{
			return vpwptj.LoadFunction<PageIteratorGetBinaryImageFunction>("TessPageIteratorGetBinaryImageInternal").Invoke(handle, WHICH);
		}

		/// <summary>
		/// padding and original_image pass through unchanged. The native function writes left and
		/// top alongside the returned image pointer.
		/// </summary>
		internal static IntPtr PageIteratorGetImage(HandleRef handle, tlpzmh WHICH, int padding, HandleRef original_image, out int left, out int top)
		{
			return vpwptj.LoadFunction<PageIteratorGetImageFunction>("TessPageIteratorGetImageInternal").Invoke(handle, WHICH, padding, original_image, out left, out top);
		}

		internal static int PageIteratorHas(HandleRef handle, tlpzmh WHICH)
		{
			return vpwptj.LoadFunction<PageIteratorHasFunction>("TessPageIteratorHasInternal").Invoke(handle, WHICH);
		}

		internal static int PageIteratorBaseline(HandleRef handle, tlpzmh WHICH, tlpzmh BASELINE)
		{
			return vpwptj.LoadFunction<PageIteratorBaselineFunction>("TessPageIteratorBaselineInternal").Invoke(handle, WHICH, BASELINE);
		}

		internal static int PageIteratorNext(HandleRef handle, tlpzmh WHICH)
		{
			return vpwptj.LoadFunction<PageIteratorNextFunction>("TessPageIteratorNextInternal").Invoke(handle, WHICH);
		}

		/// <summary>
		/// All four results come back through out parameters; the method itself returns nothing.
		/// </summary>
		internal static void PageIteratorOrientation(HandleRef handle, out tlpzmg orientation, out tlpzmn writingDirection, out tlpzmm textlineOrder, out float deskewAngle)
		{
			vpwptj.LoadFunction<PageIteratorOrientationFunction>("TessPageIteratorOrientationInternal").Invoke(handle, out orientation, out writingDirection, out textlineOrder, out deskewAngle);
		}

		internal static IntPtr PageIteratorParagraphIsLtr(HandleRef handle)
		{
			return vpwptj.LoadFunction<PageIteratorParagraphIsLtrFunction>("TessPageIteratorParagraphIsLtrInternal").Invoke(handle);
		}

		internal static void PageIteratorParagraphInfo(HandleRef handle)
		{
			vpwptj.LoadFunction<PageIteratorParagraphInfoFunction>("TessPageIteratorParagraphInfoInternal").Invoke(handle);
		}

		internal static float PageIteratorSetJustification(HandleRef handle, tlpzmh elementType)
		{
			return vpwptj.LoadFunction<PageIteratorSetJustificationFunction>("TessPageIteratorSetJustificationInternal").Invoke(handle, elementType);
		}

		/// <summary>
		/// Fills all eight attributes in one call. The individual WordIs wrappers below each bind
		/// their own export instead.
		/// </summary>
		internal static IntPtr ResultIteratorWordFontAttributes(HandleRef handle, out bool bold, out bool italic, out bool underlined, out bool monospace, out bool serif, out bool smallcaps, out int pointSize, out int fontId)
		{
			return vpwptj.LoadFunction<ResultIteratorWordFontAttributesFunction>("TessResultIteratorWordFontAttributesInternal").Invoke(handle, out bold, out italic, out underlined, out monospace, out serif, out smallcaps, out pointSize, out fontId);
		}

		internal static bool ResultIteratorWordIsBold(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorWordIsBoldFunction>("TessResultIteratorWordIsBoldInternal").Invoke(handle);
		}

		internal static bool ResultIteratorWordIsItalic(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorWordIsItalicFunction>("TessResultIteratorWordIsItalicInternal").Invoke(handle);
		}

		internal static IntPtr ResultIteratorWordIsUnderlined(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorWordIsUnderlinedFunction>("TessResultIteratorWordIsUnderlinedInternal").Invoke(handle);
		}

		internal static bool ResultIteratorWordIsMonospace(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorWordIsMonospaceFunction>("TessResultIteratorWordIsMonospaceInternal").Invoke(handle);
		}

		internal static bool ResultIteratorWordIsSerif(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorWordIsSerifFunction>("TessResultIteratorWordIsSerifInternal").Invoke(handle);
		}

		internal static bool ResultIteratorWordIsSmallCaps(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorWordIsSmallCapsFunction>("TessResultIteratorWordIsSmallCapsInternal").Invoke(handle);
		}

		internal static IntPtr ResultIteratorGetPageIterator(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorGetPageIteratorFunction>("TessResultIteratorGetPageIteratorInternal").Invoke(handle);
		}

		/// <summary>
		/// Text pointers such as this one are returned raw. Converting and releasing them is left
		/// to the caller.
		/// </summary>
		internal static IntPtr ResultIteratorGetUtf8Text(HandleRef handle, tlpzmh pageIterationLevel)
		{
			return vpwptj.LoadFunction<ResultIteratorGetUtf8TextFunction>("TessResultIteratorGetUTF8TextInternal").Invoke(handle, pageIterationLevel);
		}

		internal static IntPtr ResultIteratorGetChoiceIterator(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorGetChoiceIteratorFunction>("TessResultIteratorGetChoiceIteratorInternal").Invoke(handle);
		}

		internal static void ResultIteratorDelete(HandleRef handle)
		{
			vpwptj.LoadFunction<ResultIteratorDeleteFunction>("TessResultIteratorDeleteInternal").Invoke(handle);
		}

		internal static int ResultIteratorNextWordIsNewLine(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorNextWordIsNewLineFunction>("TessResultIteratorNextWordIsNewLineInternal").Invoke(handle);
		}

		internal static IntPtr ResultIteratorGetUnicharConfidence(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorGetUnicharConfidenceFunction>("TessResultIteratorGetUnicharConfidenceInternal").Invoke(handle);
		}

		internal static float ResultIteratorConfidence(HandleRef handle)
		{
			return vpwptj.LoadFunction<ResultIteratorConfidenceFunction>("TessResultIteratorConfidenceInternal").Invoke(handle);
		}

		/// <summary>
		/// Unlike BaseApiInit1 and BaseApiInit4, this one returns the native int result.
		/// </summary>
		internal static int BaseApiInit2(HandleRef handle, string lang)
		{
			return vpwptj.LoadFunction<BaseApiInit2Function>("TessBaseAPIInit2").Invoke(handle, lang);
		}

		/// <summary>
		/// The C runtime names from here on, such as fopen, malloc and fclose, are resolved from
		/// the loaded library rather than from a separately loaded C runtime, so that library must
		/// export them. NativeFileOpen, NativeFileOpenSecondary and NativeFileOpenHandle all bind
		/// fopen, each through its own delegate signature.
		/// </summary>
		internal static IntPtr NativeFileOpen(string path)
		{
			return vpwptj.LoadFunction<NativeFileOpenFunction>("fopen").Invoke(path);
		}

		internal static IntPtr NativeFileOpenSecondary(string path)
		{
			return vpwptj.LoadFunction<NativeFileOpenSecondaryFunction>("fopen").Invoke(path);
		}

		internal static IntPtr NativeAllocate(string path, int size)
		{
			return vpwptj.LoadFunction<NativeAllocateFunction>("malloc").Invoke(path, size);
		}

		internal static IntPtr NativeWrite(string path, nint filename, int size)
		{
			return vpwptj.LoadFunction<NativeWriteFunction>("fwrite").Invoke(path, filename, size);
		}

		internal static IntPtr NativeDuplicateString(string path)
		{
			return vpwptj.LoadFunction<NativeDuplicateStringFunction>("strdup").Invoke(path);
		}

		internal static IntPtr NativeStringLength(string path)
		{
			return vpwptj.LoadFunction<NativeStringLengthFunction>("strlen").Invoke(path);
		}

		internal static void NativeClose(HandleRef path)
		{
			vpwptj.LoadFunction<NativeCloseFunction>("fclose").Invoke(path);
		}

		/// <summary>
		/// NativeClose, NativeClosePair and NativeClosePairResult all bind fclose with different
		/// delegate signatures. NativeClosePairResult differs from NativeClosePair only by
		/// returning the int result.
		/// </summary>
		internal static void NativeClosePair(HandleRef path, HandleRef filename)
		{
			vpwptj.LoadFunction<NativeClosePairFunction>("fclose").Invoke(path, filename);
		}

		internal static IntPtr NativeFileOpenHandle(HandleRef path)
		{
			return vpwptj.LoadFunction<NativeFileOpenHandleFunction>("fopen").Invoke(path);
		}

		internal static int NativeFree(HandleRef path, IntPtr data)
		{
			return vpwptj.LoadFunction<NativeFreeFunction>("free").Invoke(path, data);
		}

		internal static int NativeClosePairResult(HandleRef path, HandleRef filename)
		{
			return vpwptj.LoadFunction<NativeClosePairResultFunction>("fclose").Invoke(path, filename);
		}

		internal static int NativeSeek(HandleRef path)
		{
			return vpwptj.LoadFunction<NativeSeekFunction>("fseek").Invoke(path);
		}

		internal static IntPtr NativeTell(HandleRef path)
		{
			return vpwptj.LoadFunction<NativeTellFunction>("ftell").Invoke(path);
		}

		internal static IntPtr NativeRead(HandleRef path)
		{
			return vpwptj.LoadFunction<NativeReadFunction>("fread").Invoke(path);
		}

		internal static int NativeRewind(HandleRef path)
		{
			return vpwptj.LoadFunction<NativeRewindFunction>("rewind").Invoke(path);
		}

		/// <summary>
		/// Runs before any static member is used, so libraryType is set before the first lock on it
		/// and piqxfv exists before callers add entries. customLibraryPath starts null, so the
		/// factory is used unless bgruvl is called before the first load.
		/// </summary>
		static TesseractInterop()
		{
			libraryType = typeof(TesseractInterop);
            // These six strings are handed to the factory as candidates, in this order.
            libraryCandidates = new string[]
            {
                "eng",
                "fra",
                "ita",
                "deu",
                "por",
                "spa"
            };
            piqxfv = new List<string>();
            libraryName = "TesseractLib";
            customLibraryPath = null;
		}
	}
}
