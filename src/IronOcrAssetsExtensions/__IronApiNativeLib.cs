/*
 * Loads a native interop library lazily, once, and exposes its exports as static C# methods. The
 * NativeLibrary property starts the load on first access under a lock. It records that a load was
 * requested and keeps either the loaded library or the exception, so later accesses return or
 * rethrow that same outcome without retrying. SetCustomInteropPath and
 * PlatformResourcesSearchFolderOverride decide where the load looks, and they only matter if set
 * before that first access. Each wrapper method reads the property, resolves its export by name
 * with LoadFunction into one of the private Cdecl delegate types at the end of the class, and
 * calls it at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NativeLibraryLoader;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// All load state lives in static fields, so every caller shares one loaded library, one
    /// recorded failure and one lock object.
    /// </summary>
    internal static class __IronApiNativeLib
    {
        /// <summary>
        /// Serves two roles: it is the lock object in the NativeLibrary getter, and it is the text
        /// placed in every load error message. Monitor.Enter rejects null, so the lazy load depends
        /// on this field holding an object.
        /// </summary>
        static System.Type InteropLibType;
        /// <summary>
        /// Holds the absolute path of an explicit library file chosen through SetCustomInteropPath.
        /// When it is null or whitespace, the loader searches through the factory instead of
        /// opening a fixed file.
        /// </summary>
        static string PathArg;
        /// <summary>
        /// Passed as the only entry of the search-folder array given to the factory. It is read
        /// only inside the single load sequence, so changing it after the first access to
        /// NativeLibrary has no effect.
        /// </summary>
        public static string PlatformResourcesSearchFolderOverride;
        /// <summary>
        /// Holds the library created by the most recent load attempt inside the load sequence. If a
        /// later check in that attempt throws, the object may still be assigned even though the
        /// sequence records a failure.
        /// </summary>
        static NativeLibrary _NativeLibrary;
        /// <summary>
        /// Name prefix handed to the factory, together with the extension list below, when no
        /// explicit path is set.
        /// </summary>
        static readonly string NativeModuleFileNamePrefixDefault;
        /// <summary>
        /// Candidate extensions for the searched module, passed to the factory unchanged.
        /// </summary>
        static readonly string[] NativeModuleFileNameExtensions;

        /// <summary>
        /// Set to true at the start of the first load sequence and never set back in this class, so
        /// the sequence runs at most once even when it fails.
        /// </summary>
        static bool requestedLoad = false;
        /// <summary>
        /// Exception kept from a failed load sequence. While it is non-null, every access to
        /// NativeLibrary rethrows this same object instead of loading again.
        /// </summary>
        static System.Exception exep;
        // ReSharper disable once InconsistentNaming
        public static void SetCustomInteropPath(string _path)
        {
            // A null argument clears any explicit path, so a load that has not yet started goes
            // back to searching through the factory.
            if (_path == null) { PathArg = null; return; }
            // Only an existing file is accepted, and it is stored as an absolute path. A relative
            // path is therefore resolved against the current directory at the time of this call,
            // not at load time. Empty or whitespace strings fail File.Exists and fall through to
            // the throw below.
            if (System.IO.File.Exists(_path)) { PathArg = System.IO.Path.GetFullPath(_path); return; }
            // The exception goes straight to the caller and leaves PathArg unchanged, so an
            // earlier valid path stays in effect.
            throw new System.Exception(@"Supplied path to the IronOcr.NativeInterop.[Platform] library does not exist: " + _path);
        }
        // ReSharper disable once InconsistentNaming
        public static bool IsInteropAlive()
        {
            // Reading the property starts the lazy load if it has not run yet. If the load failed,
            // the property rethrows the kept exception, so in that case this method throws instead
            // of returning false.
            if (__IronApiNativeLib.NativeLibrary != null)
            {
                // A library object whose handle is IntPtr.Zero counts as not loaded.
                return __IronApiNativeLib.NativeLibrary.Handle != IntPtr.Zero;
            }
            return false;
        }



        /// <summary>
        /// Uses double-checked locking. An unlocked read of requestedLoad serves every access after
        /// the first, and the lock makes only one thread start the load sequence. The first caller
        /// may receive an exception from the load itself. Every later caller gets either the cached
        /// library or the cached exception.
        /// </summary>
        public static NativeLibrary NativeLibrary
        {
            get
            {
                // Fast path without the lock. Once a load has been requested, it returns the
                // cached library or rethrows the cached failure.
                var done_once = requestedLoad;
                if (done_once)
                {
                    if (exep != null) throw exep;
                    return _NativeLibrary;
                }
                var type = InteropLibType;
                var lockTaken = false;
                try
                {
                    // The ref lockTaken overload sets the flag only when the lock is really
                    // acquired, so the finally block releases it exactly when it was taken, even
                    // if Enter itself throws.
                    Monitor.Enter(type, ref lockTaken);
                    // Checked again inside the lock, because another thread may have finished or
                    // failed the load while this one was waiting.
                    if (requestedLoad)
                    {
                        if (exep != null) throw exep;
                        return _NativeLibrary;
                    }
                    // The link test inside this call reads this property again on the same thread.
                    // Because requestedLoad is already true and exep is still null at that point,
                    // the inner read takes the fast path and returns the library just assigned,
                    // without trying to lock again.
                    LoadInteropAssembly();
                    return _NativeLibrary;
                }
                finally
                {
                    // Releases the lock after the return value has been evaluated, so the lock is
                    // also released when the load or the rethrow throws.
                    if (lockTaken) Monitor.Exit(type);
                }
            }
        }
        /// <summary>
        /// Runs the whole load sequence. It makes a normal attempt first. If that fails, it makes
        /// one retry after Store.LoadAll, and any final failure is stored in exep for all later
        /// callers.
        /// </summary>
        private static void LoadInteropAssembly()
        {
            // Repeats the getter's guard, so a direct call after the first sequence also returns
            // or rethrows without loading again.
            var done_once = requestedLoad;
            if (done_once)
            {
                if (exep != null) throw exep;
                return;
            }
            // Set before any loading starts. This stops a failed sequence from being retried, and
            // it lets the reentrant property read from the link test see the load as already
            // requested.
            requestedLoad = true;
            try
            {
                try
                {
                    InternalLoadInteropAssembly();
                }
                catch (IronOutOfMemoryException exception_main)
                {
                    try
                    {
                        // InternalLoadInteropAssembly wraps every failure in
                        // IronOutOfMemoryException, so this fallback runs after any failed first
                        // attempt, not only after memory problems. If the fallback succeeds, exep
                        // stays null and the library from the second attempt is used.
                        TryLoadDummyInterop();
                    }
                    catch (Exception exception_dummy)
                    {
                        // Both causes are kept: the first attempt's exception, and the fallback's
                        // exception, which may come from Store.LoadAll or from the second load.
                        throw new AggregateException($"Unable to load IronOcr.NativeInterop.[Platform] library for {InteropLibType}", exception_main, exception_dummy);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception leaving the sequence, including the AggregateException above, is
                // stored here. Later accesses rethrow this same instance.
                exep = ex;
                throw exep;
            }
        }

        /// <summary>
        /// Calls Store.LoadAll and then repeats exactly the same load with the same path and search
        /// settings. An exception from either step propagates to LoadInteropAssembly, which
        /// combines it with the first failure.
        /// </summary>
        private static void TryLoadDummyInterop()
        {

            IronOcr.Store.LoadAll();

            InternalLoadInteropAssembly();
        }

        /// <summary>
        /// Creates the library either from the explicit path or through the factory search, then
        /// checks the handle and calls one export. Every failure, including this method's own
        /// checks, leaves as an IronOutOfMemoryException that wraps the cause.
        /// </summary>
        private static void InternalLoadInteropAssembly()
        {
            try
            {

                // An explicit path takes priority over the search, and a whitespace-only value
                // counts as unset.
                if (!string.IsNullOrWhiteSpace(PathArg))
                {
                    // Opens the stored file directly. No prefix, extension or folder logic is
                    // applied to it.
                    _NativeLibrary = new NativeLibrary(PathArg);
                }
                else
                {
                    // The same array instance is handed over each time, so the factory sees
                    // whatever the static initialisation placed in it.
                    var pathList = NativeModuleFileNameExtensions;
                    // The factory receives the prefix, the extension list, the literal true and a
                    // one-element folder array. When no override is set, that single element is
                    // null.
                    _NativeLibrary = TalneRexLibraryFactory.CreateCrossPlatformNative(NativeModuleFileNamePrefixDefault, pathList, true, new string[] { PlatformResourcesSearchFolderOverride });
                }
                // A null object or a zero handle becomes an exception here. The outer catch wraps
                // it once more, so this message appears twice in the exception chain.
                if (_NativeLibrary == null || _NativeLibrary.Handle == IntPtr.Zero)
                    throw new IronOutOfMemoryException($"Unable to load OCR library: {InteropLibType}");
                try
                {
                    // Calls one export as a link check, and its return value is discarded. Only
                    // whether resolving or calling it throws matters. The call goes through the
                    // NativeLibrary property, which returns the library assigned above through the
                    // fast path.
                    IronTestLibraryLink(17);
                }
                catch (Exception exq)
                {
                    // Keeps the original exception from the export lookup or call as the inner
                    // exception, then lets the outer catch wrap it again.
                    throw new IronOutOfMemoryException($"Unable to link OCR library: {InteropLibType}", exq);
                }

            }
            catch (Exception exc)
            {
                // Because this catches everything from the method, callers only ever see
                // IronOutOfMemoryException from here. Link failures end up nested two levels deep.
                throw new IronOutOfMemoryException($"Unable to load OCR library: {InteropLibType}", exc);
            }

        }

        /// <summary>
        /// Every wrapper below uses the same pattern. Each call reads NativeLibrary, which loads
        /// the library if needed or rethrows a cached failure. It then resolves the export by name
        /// with LoadFunction and invokes the resulting delegate immediately. The delegate is not
        /// stored, so the lookup repeats on every call.
        /// </summary>
        internal static IntPtr IronTestLibraryLink(int n)
        {
            return NativeLibrary.LoadFunction<TestLibraryLinkDelegate>("IronTestLibraryLink")(n);
        }
        /// <summary>
        /// No MarshalAs or CharSet is given, so the string uses default delegate string
        /// marshalling. The returned IntPtr is a raw native value that this class neither wraps nor
        /// frees.
        /// </summary>
        internal static IntPtr bmpLoadFile(string pszFileName)
        {
            return NativeLibrary.LoadFunction<bmpLoadFileDelegate>("bmpLoadFile")(pszFileName);
        }
        /// <summary>
        /// Takes a plain int rather than a handle and returns a raw pointer without checking it for
        /// zero.
        /// </summary>
        internal static IntPtr pixRead(int fread)
        {
            return NativeLibrary.LoadFunction<pixReadDelegate>("pixRead")(fread);
        }
        /// <summary>
        /// HandleRef keeps the managed object that owns each handle from being collected until the
        /// native call returns, so both handles stay valid during the call. The accessType enum is
        /// passed as its underlying integer type.
        /// </summary>
        internal static int IronPixBlendGrayAdd(HandleRef pixd, HandleRef pixs, accessType val)
        {
            return NativeLibrary.LoadFunction<IronPixBlendGrayAddDelegate>("IronPixBlendGrayAdd")(pixd, pixs, val);
        }
        /// <summary>
        /// The int and the accessType value are forwarded unchanged. No range check is done on this
        /// side.
        /// </summary>
        internal static IntPtr convertRGBToGray(HandleRef pix, int rwt, accessType gwt)
        {
            return NativeLibrary.LoadFunction<convertRGBToGrayDelegate>("convertRGBToGray")(pix, rwt, gwt);
        }
        /// <summary>
        /// The index goes to native code as given, so bounds are up to the native side.
        /// </summary>
        internal static int pixGetRgbPixel(HandleRef pixd, int index)
        {
            return NativeLibrary.LoadFunction<pixGetRgbPixelDelegate>("pixGetRgbPixel")(pixd, index);
        }
        /// <summary>
        /// Returns the native int as it comes back. This side checks no error value, which also
        /// holds for the other int-returning wrappers.
        /// </summary>
        internal static int pixGetWidth(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixGetWidthDelegate>("pixGetWidth")(pix);
        }
        internal static int pixGetHeight(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixGetHeightDelegate>("pixGetHeight")(pix);
        }
        /// <summary>
        /// The handle variable is passed by reference, so the native function can change the
        /// caller's variable. Callers must pass the field or local that actually holds the handle.
        /// </summary>
        internal static void pixDestroy(ref IntPtr _out)
        {
            NativeLibrary.LoadFunction<pixDestroyDelegate>("pixDestroy")(ref _out);
        }
        /// <summary>
        /// All three arguments are plain ints, so no handle lifetime is involved in this call.
        /// </summary>
        internal static IntPtr pixPadToCenter(int inpix, int adaptiveWhiteSize, int adaptiveWhiteSize2)
        {
            return NativeLibrary.LoadFunction<pixPadToCenterDelegate>("pixPadToCenter")(inpix, adaptiveWhiteSize, adaptiveWhiteSize2);
        }
        /// <summary>
        /// Whatever IntPtr the export returns is handed back without a zero check. Releasing it is
        /// left to the caller.
        /// </summary>
        internal static IntPtr pixClone(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixCloneDelegate>("pixClone")(pix);
        }
        /// <summary>
        /// Uses the same by-reference passing as pixDestroy, so the caller's variable is the one
        /// the native code sees.
        /// </summary>
        internal static void pixClearAll(ref IntPtr _out)
        {
            NativeLibrary.LoadFunction<pixClearAllDelegate>("pixClearAll")(ref _out);
        }
        /// <summary>
        /// The out int is written by native code and is separate from the int this method returns.
        /// </summary>
        internal static int pixOr(HandleRef pixs1, HandleRef pixs2, out int result)
        {
            return NativeLibrary.LoadFunction<pixOrDelegate>("pixOr")(pixs1, pixs2, out result);
        }
        /// <summary>
        /// The single HandleRef is the only argument, and the int result is returned unchanged.
        /// </summary>
        internal static int pixWriteMemTiff(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixWriteMemTiffDelegate>("pixWriteMemTiff")(pix);
        }
        /// <summary>
        /// Same single-handle, int-result shape as the width and height wrappers above.
        /// </summary>
        internal static int pixGetDepth(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixGetDepthDelegate>("pixGetDepth")(pix);
        }
        internal static int pixHasAlpha(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixHasAlphaDelegate>("pixHasAlpha")(pix);
        }
        /// <summary>
        /// The numbered wrappers differ only in their signatures. Each name string is looked up
        /// exactly as written, so a mismatch with the module's exports shows up only when that
        /// wrapper is first called.
        /// </summary>
        internal static int pixFunction17(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction17Delegate>("pixFunction17")(pix);
        }
        internal static int pixFunction18(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction18Delegate>("pixFunction18")(pix);
        }
        /// <summary>
        /// Two out ints come back alongside the int return value. Both are set by native code.
        /// </summary>
        internal static int pixFunction19(HandleRef pix, out int first, out int second)
        {
            return NativeLibrary.LoadFunction<pixFunction19Delegate>("pixFunction19")(pix, out first, out second);
        }
        internal static int pixFunction20(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction20Delegate>("pixFunction20")(pix);
        }
        /// <summary>
        /// The extra int is passed by value after the handle, matching the delegate's parameter
        /// order.
        /// </summary>
        internal static int pixFunction21(HandleRef pix, int value)
        {
            return NativeLibrary.LoadFunction<pixFunction21Delegate>("pixFunction21")(pix, value);
        }
        internal static int pixFunction22(HandleRef pix, int value)
        {
            return NativeLibrary.LoadFunction<pixFunction22Delegate>("pixFunction22")(pix, value);
        }
        /// <summary>
        /// Two ints follow the handle. Swapping them would still compile, because the delegate
        /// cannot tell them apart.
        /// </summary>
        internal static int pixFunction23(HandleRef pix, int first, int second)
        {
            return NativeLibrary.LoadFunction<pixFunction23Delegate>("pixFunction23")(pix, first, second);
        }
        /// <summary>
        /// The two floats are passed as 32-bit values under the Cdecl convention.
        /// </summary>
        internal static int pixFunction24(HandleRef pix, float first, float second)
        {
            return NativeLibrary.LoadFunction<pixFunction24Delegate>("pixFunction24")(pix, first, second);
        }
        /// <summary>
        /// Returns a raw pointer derived from the given handle, with no zero check.
        /// </summary>
        internal static IntPtr pixCreateTemplate(HandleRef pixs)
        {
            return NativeLibrary.LoadFunction<pixCreateTemplateDelegate>("pixCreateTemplate")(pixs);
        }
        /// <summary>
        /// The native return value is read directly as COLOR_TYPE, so the enum's underlying type
        /// has to match the native return type.
        /// </summary>
        internal static COLOR_TYPE GetImageFormat(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<GetImageFormatDelegate>("GetImageFormat")(pix);
        }
        /// <summary>
        /// Passes the COLOR_TYPE value by its underlying integer value after the handle.
        /// </summary>
        internal static int pixFunction27(HandleRef pix, COLOR_TYPE type)
        {
            return NativeLibrary.LoadFunction<pixFunction27Delegate>("pixFunction27")(pix, type);
        }
        internal static int pixFunction28(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction28Delegate>("pixFunction28")(pix);
        }
        /// <summary>
        /// The path uses the same default string marshalling as bmpLoadFile.
        /// </summary>
        internal static IntPtr pixFunction29(string path)
        {
            return NativeLibrary.LoadFunction<pixFunction29Delegate>("pixFunction29")(path);
        }
        /// <summary>
        /// The pointer is passed through as it is. The caller must keep the memory fixed and
        /// readable for byteCount bytes until the call returns, because nothing here pins or copies
        /// it.
        /// </summary>
        internal static unsafe IntPtr PreLoadImageIntoBitmap(byte* pixPtr, int byteCount)
        {
            return NativeLibrary.LoadFunction<PreLoadImageIntoBitmapDelegate>("PreLoadImageIntoBitmap")(pixPtr, byteCount);
        }
        /// <summary>
        /// Same pointer contract as above, with an extra stride argument passed after the byte
        /// count.
        /// </summary>
        internal static unsafe IntPtr PreLoadImageIntoBitmapStride(byte* pixPtr, int byteCount, int stride)
        {
            return NativeLibrary.LoadFunction<PreLoadImageIntoBitmapStrideDelegate>("PreLoadImageIntoBitmapStride")(pixPtr, byteCount, stride);
        }
        /// <summary>
        /// The path string, handle and format value are passed in that order to match the delegate.
        /// </summary>
        internal static int pixWrite(string path, HandleRef pixc, COLOR_TYPE type)
        {
            return NativeLibrary.LoadFunction<pixWriteDelegate>("pixWrite")(path, pixc, type);
        }
        /// <summary>
        /// The int is forwarded after the handle, and the int result is returned unchanged.
        /// </summary>
        internal static int pixGetSpp(HandleRef pixa, int adaptiveWhiteSize)
        {
            return NativeLibrary.LoadFunction<pixGetSppDelegate>("pixGetSpp")(pixa, adaptiveWhiteSize);
        }
        /// <summary>
        /// Takes one handle and returns a raw IntPtr, which the caller has to manage.
        /// </summary>
        internal static IntPtr convertTo32(HandleRef pixd)
        {
            return NativeLibrary.LoadFunction<convertTo32Delegate>("convertTo32")(pixd);
        }
        /// <summary>
        /// HandleRef keeps both handles alive for the duration of the call.
        /// </summary>
        internal static int GetContrastValue(HandleRef pixd, HandleRef imageTotal)
        {
            return NativeLibrary.LoadFunction<GetContrastValueDelegate>("GetContrastValue")(pixd, imageTotal);
        }
        internal static int pixCountPixels(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixCountPixelsDelegate>("pixCountPixels")(pix);
        }
        /// <summary>
        /// Three floats follow the handle in the order the delegate declares.
        /// </summary>
        internal static IntPtr pixWhiteBalance(HandleRef pix, float redFilterSizeWidth, float greenFilterSizeWidth, float blueFilterSizeWidth)
        {
            return NativeLibrary.LoadFunction<pixWhiteBalanceDelegate>("pixWhiteBalance")(pix, redFilterSizeWidth, greenFilterSizeWidth, blueFilterSizeWidth);
        }
        /// <summary>
        /// Takes eight arguments. The two out floats are written by native code in addition to the
        /// IntPtr return.
        /// </summary>
        internal static IntPtr pixRemoveLongStrikesThoroughlySegment(HandleRef pixd, int colorScale, float pixelScale, float threshold, int colorScale2, int colorScale3, out float outFirst, out float outSecond)
        {
            return NativeLibrary.LoadFunction<pixRemoveLongStrikesThoroughlySegmentDelegate>("pixRemoveLongStrikesThoroughlySegment")(pixd, colorScale, pixelScale, threshold, colorScale2, colorScale3, out outFirst, out outSecond);
        }
        /// <summary>
        /// Two out floats are filled by the native call, and the int return comes back separately.
        /// </summary>
        internal static int pixGetRgbPixelGauge(HandleRef pix, out float red, out float blue)
        {
            return NativeLibrary.LoadFunction<pixGetRgbPixelGaugeDelegate>("pixGetRgbPixelGauge")(pix, out red, out blue);
        }
        /// <summary>
        /// The MinMax and ConvertMode enums are marshalled by their underlying integer types, next
        /// to the float and two plain ints.
        /// </summary>
        internal static IntPtr rotateFinetune(HandleRef pix, float angle, MinMax min_max, ConvertMode mode, int crop_mode, int background)
        {
            return NativeLibrary.LoadFunction<rotateFinetuneDelegate>("rotateFinetune")(pix, angle, min_max, mode, crop_mode, background);
        }
        /// <summary>
        /// The int is forwarded unchanged after the handle.
        /// </summary>
        internal static IntPtr pixGetPixelColorFromBlueToRedSpectrumIterationN(HandleRef pix, int Threshhold)
        {
            return NativeLibrary.LoadFunction<pixGetPixelColorFromBlueToRedSpectrumIterationNDelegate>("pixGetPixelColorFromBlueToRedSpectrumIterationN")(pix, Threshhold);
        }
        /// <summary>
        /// The last argument is declared as byte, so only a single byte is passed for it.
        /// </summary>
        internal static IntPtr addGrayBorder(HandleRef intPtr, float pixelScale, byte pix_background)
        {
            return NativeLibrary.LoadFunction<addGrayBorderDelegate>("addGrayBorder")(intPtr, pixelScale, pix_background);
        }
        /// <summary>
        /// The int is forwarded unchanged; this side does no range check.
        /// </summary>
        internal static IntPtr pixRotate90(HandleRef pix, int angleMultipliedBy90)
        {
            return NativeLibrary.LoadFunction<pixRotate90Delegate>("pixRotate90")(pix, angleMultipliedBy90);
        }
        /// <summary>
        /// Two ints follow the handle, and the result is a raw pointer.
        /// </summary>
        internal static IntPtr pixScale(HandleRef pix, int ScaleToGray, int ScaleGrayMinFilter)
        {
            return NativeLibrary.LoadFunction<pixScaleDelegate>("pixScale")(pix, ScaleToGray, ScaleGrayMinFilter);
        }
        /// <summary>
        /// Same shape as pixScale: one handle, two ints, IntPtr result.
        /// </summary>
        internal static IntPtr pixRemoveLongStrikesSegment(HandleRef pixd, int pixw, int pixh)
        {
            return NativeLibrary.LoadFunction<pixRemoveLongStrikesSegmentDelegate>("pixRemoveLongStrikesSegment")(pixd, pixw, pixh);
        }
        /// <summary>
        /// Three handles are passed, and HandleRef keeps each one alive until the call returns.
        /// </summary>
        internal static IntPtr pixResolveHorizontalLines(HandleRef pixd, HandleRef pixd2, HandleRef pixd3)
        {
            return NativeLibrary.LoadFunction<pixResolveHorizontalLinesDelegate>("pixResolveHorizontalLines")(pixd, pixd2, pixd3);
        }
        /// <summary>
        /// The two color ints are passed as given. Their encoding is whatever the native side
        /// expects.
        /// </summary>
        internal static IntPtr pixFill2ColorFilter(HandleRef pix, int bgcolor, int fgcolor)
        {
            return NativeLibrary.LoadFunction<pixFill2ColorFilterDelegate>("pixFill2ColorFilter")(pix, bgcolor, fgcolor);
        }
        /// <summary>
        /// Three handles in, int out. The order of the handles must match the export.
        /// </summary>
        internal static int pixBackgroundNormBackgroundFrequencyCounter(HandleRef pixd, HandleRef pixs, HandleRef pixm)
        {
            return NativeLibrary.LoadFunction<pixBackgroundNormBackgroundFrequencyCounterDelegate>("pixBackgroundNormBackgroundFrequencyCounter")(pixd, pixs, pixm);
        }
        /// <summary>
        /// Two handles and two ints are passed. The IntPtr result is returned without a check.
        /// </summary>
        internal static IntPtr pixConnectedComponentPropertyFilter(HandleRef pixs, HandleRef pixInType, int connectivity, int minw)
        {
            return NativeLibrary.LoadFunction<pixConnectedComponentPropertyFilterDelegate>("pixConnectedComponentPropertyFilter")(pixs, pixInType, connectivity, minw);
        }
        /// <summary>
        /// The connectivity int is forwarded unchanged.
        /// </summary>
        internal static IntPtr pixConnCompBB(HandleRef pixs, int connectivity)
        {
            return NativeLibrary.LoadFunction<pixConnCompBBDelegate>("pixConnCompBB")(pixs, connectivity);
        }
        internal static IntPtr pixCreateHeaderFromPix(HandleRef pixs, HandleRef pixd)
        {
            return NativeLibrary.LoadFunction<pixCreateHeaderFromPixDelegate>("pixCreateHeader")(pixs, pixd);
        }
        internal static IntPtr boxaGetBoxRange(HandleRef boxa, int first, int second, int third, int fourth, int fifth)
        {
            return NativeLibrary.LoadFunction<boxaGetBoxRangeDelegate>("boxaGetBox")(boxa, first, second, third, fourth, fifth);
        }
        /// <summary>
        /// Three handles, a float and two ints are passed in the delegate's order.
        /// </summary>
        internal static IntPtr pixBackgroundNormGrayArray(HandleRef pixs, HandleRef pixim, HandleRef pixg, float threshold, int sx, int sy)
        {
            return NativeLibrary.LoadFunction<pixBackgroundNormGrayArrayDelegate>("pixBackgroundNormGrayArray")(pixs, pixim, pixg, threshold, sx, sy);
        }
        /// <summary>
        /// Three handles in, raw IntPtr out.
        /// </summary>
        internal static IntPtr pixBackgroundNormSimple(HandleRef pixs, HandleRef pixim, HandleRef pixg)
        {
            return NativeLibrary.LoadFunction<pixBackgroundNormSimpleDelegate>("pixBackgroundNormSimple")(pixs, pixim, pixg);
        }
        /// <summary>
        /// Same three-handle shape as the background wrappers around it.
        /// </summary>
        internal static IntPtr pixMultiplyByColor(HandleRef pixd, HandleRef pixs, HandleRef pixMask)
        {
            return NativeLibrary.LoadFunction<pixMultiplyByColorDelegate>("pixMultiplyByColor")(pixd, pixs, pixMask);
        }
        /// <summary>
        /// Three handles in, IntPtr out, with no checks on either side of the call.
        /// </summary>
        internal static IntPtr pixBackgroundNormGrayArrayMorph(HandleRef pixs, HandleRef pixim, HandleRef pixg)
        {
            return NativeLibrary.LoadFunction<pixBackgroundNormGrayArrayMorphDelegate>("pixBackgroundNormGrayArrayMorph")(pixs, pixim, pixg);
        }
        /// <summary>
        /// Takes two strings and two ints. Both strings use default marshalling.
        /// </summary>
        internal static IntPtr pixMinOrMax(string str, int pixd, int pixs, string type)
        {
            return NativeLibrary.LoadFunction<pixMinOrMaxDelegate>("pixMinOrMax")(str, pixd, pixs, type);
        }
        /// <summary>
        /// Four ints and a COLORDEPTH value are passed, and the enum is marshalled by its
        /// underlying type.
        /// </summary>
        internal static IntPtr pixCreateHeader(int adaptiveWhiteSize1, int adaptiveWhiteSize2, int adaptiveWhiteSize3, int adaptiveWhiteSize4, COLORDEPTH depth)
        {
            return NativeLibrary.LoadFunction<pixCreateHeaderDelegate>("pixCreateHeader")(adaptiveWhiteSize1, adaptiveWhiteSize2, adaptiveWhiteSize3, adaptiveWhiteSize4, depth);
        }
        /// <summary>
        /// Passes the handle by reference, like the other void wrappers that take a handle.
        /// </summary>
        internal static void pixFunction59(ref IntPtr handle)
        {
            NativeLibrary.LoadFunction<pixFunction59Delegate>("pixFunction59")(ref handle);
        }
        /// <summary>
        /// The two IntPtr outs receive values produced by native code, and the int return is passed
        /// back unchanged. Nothing here frees them.
        /// </summary>
        internal static int binarizeAndApplyDilationConnection(HandleRef pixs, int low, int high, int uhigh, int dilation, float ratio, out IntPtr pixb, out IntPtr pixg)
        {
            return NativeLibrary.LoadFunction<binarizeAndApplyDilationConnectionDelegate>("binarizeAndApplyDilationConnection")(pixs, low, high, uhigh, dilation, ratio, out pixb, out pixg);
        }
        /// <summary>
        /// Four IntPtr outs are written by the call, and none of them is checked or released here.
        /// </summary>
        internal static int rotateFineTuneDewarpSingleLine(HandleRef pix, int rotateCrop, float threshholdDiffDewarp, int maxHeight, out IntPtr startX, out IntPtr startY, out IntPtr endY, out IntPtr direction)
        {
            return NativeLibrary.LoadFunction<rotateFineTuneDewarpSingleLineDelegate>("rotateFineTuneDewarpSingleLine")(pix, rotateCrop, threshholdDiffDewarp, maxHeight, out startX, out startY, out endY, out direction);
        }
        /// <summary>
        /// Two IntPtr outs follow five input values, matching the delegate exactly.
        /// </summary>
        internal static int rotateFindSingleDewarpedGradient(HandleRef pix, int rotateCropMode, float threshholdDiffDewarp, int maxHeight, int step, out IntPtr tmpOutXOffset, out IntPtr tmpOutYOffset)
        {
            return NativeLibrary.LoadFunction<rotateFindSingleDewarpedGradientDelegate>("rotateFindSingleDewarpedGradient")(pix, rotateCropMode, threshholdDiffDewarp, maxHeight, step, out tmpOutXOffset, out tmpOutYOffset);
        }
        /// <summary>
        /// Two floats follow the handle, and the IntPtr result is returned as is.
        /// </summary>
        internal static IntPtr pixScaleMaxFilter(HandleRef pixd, float scaleX, float scaleY)
        {
            return NativeLibrary.LoadFunction<pixScaleMaxFilterDelegate>("pixScaleMaxFilter")(pixd, scaleX, scaleY);
        }
        /// <summary>
        /// Takes a single int and no handle.
        /// </summary>
        internal static IntPtr convert1BilpTo8Bilp(int adaptiveWhiteSize)
        {
            return NativeLibrary.LoadFunction<convert1BilpTo8BilpDelegate>("convert1BilpTo8Bilp")(adaptiveWhiteSize);
        }
        /// <summary>
        /// Three ints are passed and a raw pointer is returned, with no zero check.
        /// </summary>
        internal static IntPtr pixCreate(int inwidth, int inheight, int adaptiveWhiteSize)
        {
            return NativeLibrary.LoadFunction<pixCreateDelegate>("pixCreate")(inwidth, inheight, adaptiveWhiteSize);
        }
        /// <summary>
        /// Takes two ints and no handle.
        /// </summary>
        internal static IntPtr convert1BilpTo8BilpExt(int adaptiveWhiteSize, int adaptiveWhiteSize2)
        {
            return NativeLibrary.LoadFunction<convert1BilpTo8BilpExtDelegate>("convert1BilpTo8BilpExt")(adaptiveWhiteSize, adaptiveWhiteSize2);
        }
        /// <summary>
        /// One handle in, raw IntPtr out.
        /// </summary>
        internal static IntPtr convert24BilpTo32Bilp(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<convert24BilpTo32BilpDelegate>("convert24BilpTo32Bilp")(pix);
        }
        /// <summary>
        /// Passes the handle by reference, like pixFunction59.
        /// </summary>
        internal static void pixFunction68(ref IntPtr handle)
        {
            NativeLibrary.LoadFunction<pixFunction68Delegate>("pixFunction68")(ref handle);
        }
        /// <summary>
        /// The next three numbered wrappers share the single-handle, int-result shape.
        /// </summary>
        internal static int pixFunction69(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction69Delegate>("pixFunction69")(pix);
        }
        internal static int pixFunction70(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction70Delegate>("pixFunction70")(pix);
        }
        internal static int pixFunction71(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction71Delegate>("pixFunction71")(pix);
        }
        /// <summary>
        /// The out int is written by native code, and the caller can read it only after the call
        /// returns.
        /// </summary>
        internal static int pixGetColormap(HandleRef pix, out int num)
        {
            return NativeLibrary.LoadFunction<pixGetColormapDelegate>("pixGetColormap")(pix, out num);
        }
        internal static int pixFunction73(HandleRef pix)
        {
            return NativeLibrary.LoadFunction<pixFunction73Delegate>("pixFunction73")(pix);
        }
        /// <summary>
        /// Three ints follow the handle, each forwarded unchanged.
        /// </summary>
        internal static int pixGetHighlightThreshholdOverAverage(HandleRef pix, int threshhold, int highlightThreshholdOverAverage2, int highlightThreshholdOverAverage3)
        {
            return NativeLibrary.LoadFunction<pixGetHighlightThreshholdOverAverageDelegate>("pixGetHighlightThreshholdOverAverage")(pix, threshhold, highlightThreshholdOverAverage2, highlightThreshholdOverAverage3);
        }
        /// <summary>
        /// The next three numbered wrappers share one signature: three ints in and one out int
        /// beside the int return.
        /// </summary>
        internal static int pixFunction75(HandleRef pix, int first, int second, int third, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction75Delegate>("pixFunction75")(pix, first, second, third, out result);
        }
        internal static int pixFunction76(HandleRef pix, int first, int second, int third, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction76Delegate>("pixFunction76")(pix, first, second, third, out result);
        }
        internal static int pixFunction77(HandleRef pix, int first, int second, int third, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction77Delegate>("pixFunction77")(pix, first, second, third, out result);
        }
        /// <summary>
        /// The int argument and the out int are separate. One goes in and the other comes back from
        /// native code.
        /// </summary>
        internal static int pixGetPixel(HandleRef pixd, int pixs, out int val)
        {
            return NativeLibrary.LoadFunction<pixGetPixelDelegate>("pixGetPixel")(pixd, pixs, out val);
        }
        /// <summary>
        /// Two ints follow the handle, and the int result is returned unchanged.
        /// </summary>
        internal static int pixReplaceDarkPixelWithNeighborsSelectBigChromaChanges(HandleRef pixSource, int desiredBackground, int colorScale)
        {
            return NativeLibrary.LoadFunction<pixReplaceDarkPixelWithNeighborsSelectBigChromaChangesDelegate>("pixReplaceDarkPixelWithNeighborsSelectBigChromaChanges")(pixSource, desiredBackground, colorScale);
        }
        /// <summary>
        /// Three out ints are written by native code.
        /// </summary>
        internal static int pixFunction80(HandleRef pix, int value, out int first, out int second, out int third)
        {
            return NativeLibrary.LoadFunction<pixFunction80Delegate>("pixFunction80")(pix, value, out first, out second, out third);
        }
        /// <summary>
        /// One int goes in and one out int comes back, alongside the int return.
        /// </summary>
        internal static int pixFunction81(HandleRef pix, int value, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction81Delegate>("pixFunction81")(pix, value, out result);
        }
        /// <summary>
        /// Four ints follow the handle in the delegate's order.
        /// </summary>
        internal static int pixSelect2ColorFilter(HandleRef pix, int bgcolor, int fgcolor, int pixelchromaColorScaleThreshhold, int pixelchromaColorScaleThreshhold2)
        {
            return NativeLibrary.LoadFunction<pixSelect2ColorFilterDelegate>("pixSelect2ColorFilter")(pix, bgcolor, fgcolor, pixelchromaColorScaleThreshhold, pixelchromaColorScaleThreshhold2);
        }
        internal static int pixFunction83(HandleRef pix, int first, int second, int third, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction83Delegate>("pixFunction83")(pix, first, second, third, out result);
        }
        internal static int pixFunction84(HandleRef pix, int value)
        {
            return NativeLibrary.LoadFunction<pixFunction84Delegate>("pixFunction84")(pix, value);
        }
        /// <summary>
        /// Only an out int follows the handle.
        /// </summary>
        internal static int pixFunction85(HandleRef pix, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction85Delegate>("pixFunction85")(pix, out result);
        }
        /// <summary>
        /// The float is passed as a 32-bit value, followed by an out int.
        /// </summary>
        internal static int pixFunction86(HandleRef pix, float value, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction86Delegate>("pixFunction86")(pix, value, out result);
        }
        internal static int pixFunction87(HandleRef pix, int first, int second, int third, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction87Delegate>("pixFunction87")(pix, first, second, third, out result);
        }
        internal static int pixFunction88(HandleRef pix, int value, out int result)
        {
            return NativeLibrary.LoadFunction<pixFunction88Delegate>("pixFunction88")(pix, value, out result);
        }
        /// <summary>
        /// Takes an int, not a handle, and returns a raw pointer.
        /// </summary>
        internal static IntPtr pixRead1(int pixs)
        {
            return NativeLibrary.LoadFunction<pixRead1Delegate>("pixRead1")(pixs);
        }
        /// <summary>
        /// Three floats follow the handle in the delegate's order.
        /// </summary>
        internal static IntPtr pix32bpp_XL_linear(HandleRef pix, float m, float n, float o)
        {
            return NativeLibrary.LoadFunction<pix32bpp_XL_linearDelegate>("pix32bpp_XL_linear")(pix, m, n, o);
        }
        /// <summary>
        /// Three IntPtr outs are written by the call. None of them is checked or freed here.
        /// </summary>
        internal static int Binarize_with_edge(HandleRef pixs, out IntPtr tmpPix, out IntPtr pixb, out IntPtr tmePixg)
        {
            return NativeLibrary.LoadFunction<Binarize_with_edgeDelegate>("Binarize_with_edge")(pixs, out tmpPix, out pixb, out tmePixg);
        }
        /// <summary>
        /// Mixed outs: one IntPtr and one int.
        /// </summary>
        internal static int Threshhold_and_binarize(HandleRef pixs, out IntPtr pixd, out int pixg)
        {
            return NativeLibrary.LoadFunction<Threshhold_and_binarizeDelegate>("Threshhold_and_binarize")(pixs, out pixd, out pixg);
        }
        /// <summary>
        /// Four outs in a fixed order: int, int, IntPtr, int.
        /// </summary>
        internal static int ThreshholdAndBinarize32(HandleRef pixs, out int pixd, out int pixw, out IntPtr pixb, out int pixg)
        {
            return NativeLibrary.LoadFunction<ThreshholdAndBinarize32Delegate>("ThreshholdAndBinarize32")(pixs, out pixd, out pixw, out pixb, out pixg);
        }
        /// <summary>
        /// Same argument shape as pixFill2ColorFilter.
        /// </summary>
        internal static IntPtr pixRemove2ColorFilterChroma(HandleRef pix, int bgcolor, int fgcolor)
        {
            return NativeLibrary.LoadFunction<pixRemove2ColorFilterChromaDelegate>("pixRemove2ColorFilterChroma")(pix, bgcolor, fgcolor);
        }
        /// <summary>
        /// The first threshold is a float while the other two are ints, matching the delegate.
        /// </summary>
        internal static int select32BitAndBinarizeByRange(HandleRef pixs, float low, int high, int uhigh)
        {
            return NativeLibrary.LoadFunction<select32BitAndBinarizeByRangeDelegate>("select32BitAndBinarizeByRange")(pixs, low, high, uhigh);
        }
        /// <summary>
        /// One float follows the handle.
        /// </summary>
        internal static int binarizeAndPreFilterByRange(HandleRef pixs, float low)
        {
            return NativeLibrary.LoadFunction<binarizeAndPreFilterByRangeDelegate>("binarizeAndPreFilterByRange")(pixs, low);
        }
        /// <summary>
        /// The fade width is passed as a float.
        /// </summary>
        internal static int pixLinearEdgeFade(HandleRef pixs, float fadeWidth)
        {
            return NativeLibrary.LoadFunction<pixLinearEdgeFadeDelegate>("pixLinearEdgeFade")(pixs, fadeWidth);
        }
        /// <summary>
        /// boxaGetCount, boxaGetBox and boxGetGeometry are separate calls, and each one resolves
        /// its export again.
        /// </summary>
        internal static int boxaGetCount(HandleRef pixs)
        {
            return NativeLibrary.LoadFunction<boxaGetCountDelegate>("boxaGetCount")(pixs);
        }
        /// <summary>
        /// The index and the accessType value are forwarded without a bounds check on this side.
        /// </summary>
        internal static IntPtr boxaGetBox(HandleRef countboxes, int i, accessType accessType)
        {
            return NativeLibrary.LoadFunction<boxaGetBoxDelegate>("boxaGetBox")(countboxes, i, accessType);
        }
        /// <summary>
        /// Four out ints are filled by native code.
        /// </summary>
        internal static int boxGetGeometry(HandleRef boxa, out int x, out int m, out int w, out int h)
        {
            return NativeLibrary.LoadFunction<boxGetGeometryDelegate>("boxGetGeometry")(boxa, out x, out m, out w, out h);
        }
        /// <summary>
        /// Passes the box variable by reference, so native code can change the caller's copy of the
        /// handle.
        /// </summary>
        internal static void boxDestroy(ref IntPtr hocrBox)
        {
            NativeLibrary.LoadFunction<boxDestroyDelegate>("boxDestroy")(ref hocrBox);
        }
        /// <summary>
        /// Passes the handle by reference, the same way as boxDestroy.
        /// </summary>
        internal static void pixaDestroy(ref IntPtr wordBlobs)
        {
            NativeLibrary.LoadFunction<pixaDestroyDelegate>("pixaDestroy")(ref wordBlobs);
        }

        /// <summary>
        /// Private delegate types that describe each export's native signature for LoadFunction.
        /// All of them are marked Cdecl, so the native functions must use that convention.
        /// Parameter order and types must match each export exactly, because the marshaller cannot
        /// check them against the native side.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr TestLibraryLinkDelegate(int n);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr bmpLoadFileDelegate(string pszFileName);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixReadDelegate(int fread);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int IronPixBlendGrayAddDelegate(HandleRef pixd, HandleRef pixs, accessType val);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr convertRGBToGrayDelegate(HandleRef pix, int rwt, accessType gwt);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetRgbPixelDelegate(HandleRef pixd, int index);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetWidthDelegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetHeightDelegate(HandleRef pix);
        /// <summary>
        /// ref IntPtr is marshalled as a pointer to the caller's IntPtr variable.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void pixDestroyDelegate(ref IntPtr _out);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixPadToCenterDelegate(int inpix, int adaptiveWhiteSize, int adaptiveWhiteSize2);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixCloneDelegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void pixClearAllDelegate(ref IntPtr _out);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixOrDelegate(HandleRef pixs1, HandleRef pixs2, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixWriteMemTiffDelegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetDepthDelegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixHasAlphaDelegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction17Delegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction18Delegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction19Delegate(HandleRef pix, out int first, out int second);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction20Delegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction21Delegate(HandleRef pix, int value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction22Delegate(HandleRef pix, int value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction23Delegate(HandleRef pix, int first, int second);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction24Delegate(HandleRef pix, float first, float second);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixCreateTemplateDelegate(HandleRef pixs);
        /// <summary>
        /// The return type is the COLOR_TYPE enum, read from the native integer return value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate COLOR_TYPE GetImageFormatDelegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction27Delegate(HandleRef pix, COLOR_TYPE type);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction28Delegate(HandleRef pix);
        /// <summary>
        /// A string parameter without MarshalAs uses default marshalling, like the other
        /// string-taking delegates.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixFunction29Delegate(string path);
        /// <summary>
        /// The delegate takes a raw byte pointer, so it has to be declared unsafe.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate IntPtr PreLoadImageIntoBitmapDelegate(byte* pixPtr, int byteCount);
        /// <summary>
        /// Same unsafe pointer parameter, with a stride int added.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate IntPtr PreLoadImageIntoBitmapStrideDelegate(byte* pixPtr, int byteCount, int stride);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixWriteDelegate(string path, HandleRef pixc, COLOR_TYPE type);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetSppDelegate(HandleRef pixa, int adaptiveWhiteSize);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr convertTo32Delegate(HandleRef pixd);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int GetContrastValueDelegate(HandleRef pixd, HandleRef imageTotal);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixCountPixelsDelegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixWhiteBalanceDelegate(HandleRef pix, float redFilterSizeWidth, float greenFilterSizeWidth, float blueFilterSizeWidth);
        /// <summary>
        /// The out floats are marshalled as pointers to the caller's float variables.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixRemoveLongStrikesThoroughlySegmentDelegate(HandleRef pixd, int colorScale, float pixelScale, float threshold, int colorScale2, int colorScale3, out float outFirst, out float outSecond);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetRgbPixelGaugeDelegate(HandleRef pix, out float red, out float blue);
        /// <summary>
        /// The two enum parameters are marshalled as their underlying integer types.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr rotateFinetuneDelegate(HandleRef pix, float angle, MinMax min_max, ConvertMode mode, int crop_mode, int background);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixGetPixelColorFromBlueToRedSpectrumIterationNDelegate(HandleRef pix, int Threshhold);
        /// <summary>
        /// The byte parameter is marshalled as a single unsigned byte.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr addGrayBorderDelegate(HandleRef intPtr, float pixelScale, byte pix_background);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixRotate90Delegate(HandleRef pix, int angleMultipliedBy90);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixScaleDelegate(HandleRef pix, int ScaleToGray, int ScaleGrayMinFilter);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixRemoveLongStrikesSegmentDelegate(HandleRef pixd, int pixw, int pixh);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixResolveHorizontalLinesDelegate(HandleRef pixd, HandleRef pixd2, HandleRef pixd3);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixFill2ColorFilterDelegate(HandleRef pix, int bgcolor, int fgcolor);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixBackgroundNormBackgroundFrequencyCounterDelegate(HandleRef pixd, HandleRef pixs, HandleRef pixm);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixConnectedComponentPropertyFilterDelegate(HandleRef pixs, HandleRef pixInType, int connectivity, int minw);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixConnCompBBDelegate(HandleRef pixs, int connectivity);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixCreateHeaderFromPixDelegate(HandleRef pixs, HandleRef pixd);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr boxaGetBoxRangeDelegate(HandleRef boxa, int first, int second, int third, int fourth, int fifth);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixBackgroundNormGrayArrayDelegate(HandleRef pixs, HandleRef pixim, HandleRef pixg, float threshold, int sx, int sy);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixBackgroundNormSimpleDelegate(HandleRef pixs, HandleRef pixim, HandleRef pixg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixMultiplyByColorDelegate(HandleRef pixd, HandleRef pixs, HandleRef pixMask);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixBackgroundNormGrayArrayMorphDelegate(HandleRef pixs, HandleRef pixim, HandleRef pixg);
        /// <summary>
        /// Both string parameters use default marshalling.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixMinOrMaxDelegate(string str, int pixd, int pixs, string type);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixCreateHeaderDelegate(int adaptiveWhiteSize1, int adaptiveWhiteSize2, int adaptiveWhiteSize3, int adaptiveWhiteSize4, COLORDEPTH depth);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void pixFunction59Delegate(ref IntPtr handle);
        /// <summary>
        /// out IntPtr is marshalled as a pointer to a pointer-sized slot that native code fills.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int binarizeAndApplyDilationConnectionDelegate(HandleRef pixs, int low, int high, int uhigh, int dilation, float ratio, out IntPtr pixb, out IntPtr pixg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int rotateFineTuneDewarpSingleLineDelegate(HandleRef pix, int rotateCrop, float threshholdDiffDewarp, int maxHeight, out IntPtr startX, out IntPtr startY, out IntPtr endY, out IntPtr direction);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int rotateFindSingleDewarpedGradientDelegate(HandleRef pix, int rotateCropMode, float threshholdDiffDewarp, int maxHeight, int step, out IntPtr tmpOutXOffset, out IntPtr tmpOutYOffset);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixScaleMaxFilterDelegate(HandleRef pixd, float scaleX, float scaleY);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr convert1BilpTo8BilpDelegate(int adaptiveWhiteSize);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixCreateDelegate(int inwidth, int inheight, int adaptiveWhiteSize);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr convert1BilpTo8BilpExtDelegate(int adaptiveWhiteSize, int adaptiveWhiteSize2);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr convert24BilpTo32BilpDelegate(HandleRef pix);
        /// <summary>
        /// Same by-reference handle shape as pixFunction59Delegate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void pixFunction68Delegate(ref IntPtr handle);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction69Delegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction70Delegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction71Delegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetColormapDelegate(HandleRef pix, out int num);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction73Delegate(HandleRef pix);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetHighlightThreshholdOverAverageDelegate(HandleRef pix, int threshhold, int highlightThreshholdOverAverage2, int highlightThreshholdOverAverage3);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction75Delegate(HandleRef pix, int first, int second, int third, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction76Delegate(HandleRef pix, int first, int second, int third, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction77Delegate(HandleRef pix, int first, int second, int third, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixGetPixelDelegate(HandleRef pixd, int pixs, out int val);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixReplaceDarkPixelWithNeighborsSelectBigChromaChangesDelegate(HandleRef pixSource, int desiredBackground, int colorScale);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction80Delegate(HandleRef pix, int value, out int first, out int second, out int third);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction81Delegate(HandleRef pix, int value, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixSelect2ColorFilterDelegate(HandleRef pix, int bgcolor, int fgcolor, int pixelchromaColorScaleThreshhold, int pixelchromaColorScaleThreshhold2);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction83Delegate(HandleRef pix, int first, int second, int third, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction84Delegate(HandleRef pix, int value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction85Delegate(HandleRef pix, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction86Delegate(HandleRef pix, float value, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction87Delegate(HandleRef pix, int first, int second, int third, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixFunction88Delegate(HandleRef pix, int value, out int result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixRead1Delegate(int pixs);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pix32bpp_XL_linearDelegate(HandleRef pix, float m, float n, float o);
        /// <summary>
        /// Three pointer-sized out slots follow the input handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Binarize_with_edgeDelegate(HandleRef pixs, out IntPtr tmpPix, out IntPtr pixb, out IntPtr tmePixg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Threshhold_and_binarizeDelegate(HandleRef pixs, out IntPtr pixd, out int pixg);
        /// <summary>
        /// Mixes int and IntPtr outs, so each slot's size depends on its declared type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int ThreshholdAndBinarize32Delegate(HandleRef pixs, out int pixd, out int pixw, out IntPtr pixb, out int pixg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pixRemove2ColorFilterChromaDelegate(HandleRef pix, int bgcolor, int fgcolor);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int select32BitAndBinarizeByRangeDelegate(HandleRef pixs, float low, int high, int uhigh);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int binarizeAndPreFilterByRangeDelegate(HandleRef pixs, float low);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int pixLinearEdgeFadeDelegate(HandleRef pixs, float fadeWidth);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int boxaGetCountDelegate(HandleRef pixs);
        /// <summary>
        /// Uses the same accessType enum as the blend and gray-conversion delegates.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr boxaGetBoxDelegate(HandleRef countboxes, int i, accessType accessType);
        /// <summary>
        /// Four out int slots are written by the native function.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int boxGetGeometryDelegate(HandleRef boxa, out int x, out int m, out int w, out int h);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void boxDestroyDelegate(ref IntPtr hocrBox);
        /// <summary>
        /// Pairs with pixaDestroy, taking the handle variable by reference.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void pixaDestroyDelegate(ref IntPtr wordBlobs);
    }
}
