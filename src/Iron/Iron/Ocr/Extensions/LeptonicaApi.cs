/*
 * Exposes routines from a loaded native library to the rest of the OCR code as static C# methods
 * over raw handles. Initialize stores a NativeLibrary in one static field, so it has to run before
 * any other member. Each wrapper then asks that library for an entry point, typed as a private
 * Cdecl delegate with the matching signature, and invokes it at once with the caller's arguments.
 * The entry-point name comes from ProtectedStrings.Get with a fixed integer key, not from a
 * literal. Handles come back from native code as IntPtr, go back in as HandleRef, and the destroy
 * wrappers take the handle by ref.
 */
using EvtaLiaware.Deployment;
using System;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Static and internal, so every caller in the assembly shares the one library held in the
    /// field below, and nothing outside the assembly can reach these wrappers.
    /// </summary>
    internal static class LeptonicaApi
    {
        /// <summary>
        /// This is the class's only state. Every wrapper reads it at call time instead of capturing
        /// it, so calling Initialize again sends all later calls to the new library.
        /// </summary>
        private static NativeLibrary library;

        /// <summary>
        /// Stores the argument as given, with no check. A null argument leaves every wrapper with
        /// no library to resolve entry points from.
        /// </summary>
        public static void Initialize(NativeLibrary nativeLibrary)
        {
            library = nativeLibrary;
        }

        /// <summary>
        /// Cdecl tells the marshaller to call the native pointer with the C convention, where the
        /// caller removes the arguments from the stack. The export must use the same convention or
        /// the stack is left unbalanced on 32-bit x86. Every delegate below carries this attribute
        /// for the same reason.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr CreateContainerFunction(int capacity);

        /// <summary>
        /// Resolves the export and invokes it in a single expression. No delegate is kept in this
        /// class, so any reuse of resolved entry points depends on LoadFunction. The capacity value
        /// goes across unchanged as a 32-bit int.
        /// </summary>
        internal static IntPtr CreateContainer(int capacity)
        {
            return library.LoadFunction<CreateContainerFunction>(ProtectedStrings.Get(6282))(capacity);
        }

        /// <summary>
        /// With no CharSet on the attribute, fileName is marshalled as a null-terminated ANSI
        /// string, which is UTF-8 on non-Windows .NET. The buffer exists only for the duration of
        /// the call, so native code must not keep the pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixaReadMultipageTiffFunction(string fileName);

        /// <summary>
        /// Returns whatever IntPtr the native call produces. No managed object owns it, so the
        /// caller has to track and release it.
        /// </summary>
        internal static IntPtr PixaReadMultipageTiff(string fileName)
        {
            return library.LoadFunction<PixaReadMultipageTiffFunction>(ProtectedStrings.Get(6489))(fileName);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixaCreateFunction(int capacity);

        internal static IntPtr PixaCreate(int capacity)
        {
            return library.LoadFunction<PixaCreateFunction>(ProtectedStrings.Get(6456))(capacity);
        }

        /// <summary>
        /// HandleRef pairs a raw pointer with its managed wrapper and keeps that wrapper reachable
        /// until the native call returns, so a finalizer cannot free the memory mid-call. copyFlag
        /// is an enum and crosses as its underlying integer type, which must match the native
        /// parameter's width.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixaAddPixFunction(HandleRef pixa, HandleRef pix, PixArrayAccessType copyFlag);

        /// <summary>
        /// Forwards the container and the item handles plus the copy flag, and returns the native
        /// int result untouched. The HandleRef keep-alive covers only this call.
        /// </summary>
        internal static int PixaAddPix(HandleRef pixa, HandleRef pix, PixArrayAccessType copyFlag)
        {
            return library.LoadFunction<PixaAddPixFunction>(ProtectedStrings.Get(6412))(pixa, pix, copyFlag);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixaGetPixFunction(HandleRef pixa, int index, PixArrayAccessType accessType);

        /// <summary>
        /// index and accessType go across as plain integers with no bounds check on the managed
        /// side. Any range checking is left to native code.
        /// </summary>
        internal static IntPtr PixaGetPix(HandleRef pixa, int index, PixArrayAccessType accessType)
        {
            return library.LoadFunction<PixaGetPixFunction>(ProtectedStrings.Get(6638))(pixa, index, accessType);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixaRemovePixFunction(HandleRef pixa, int index);

        /// <summary>
        /// Returns the native int result as is. index is not validated here.
        /// </summary>
        internal static int PixaRemovePix(HandleRef pixa, int index)
        {
            return library.LoadFunction<PixaRemovePixFunction>(ProtectedStrings.Get(6595))(pixa, index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixaClearFunction(HandleRef pixa);

        /// <summary>
        /// Takes the container by HandleRef and returns the native int result as is.
        /// </summary>
        internal static int PixaClear(HandleRef pixa)
        {
            return library.LoadFunction<PixaClearFunction>(ProtectedStrings.Get(6549))(pixa);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixaGetCountFunction(HandleRef pixa);

        /// <summary>
        /// Returns the native count directly, with no conversion or clamping.
        /// </summary>
        internal static int PixaGetCount(HandleRef pixa)
        {
            return library.LoadFunction<PixaGetCountFunction>(ProtectedStrings.Get(5757))(pixa);
        }

        /// <summary>
        /// The handle is passed by ref, so native code receives the address of the caller's
        /// variable. Anything it writes there is visible to the caller afterwards.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void PixaDestroyFunction(ref IntPtr pixa);

        /// <summary>
        /// Example: with IntPtr p = h, PixaDestroy(ref p) leaves in p whatever native code wrote
        /// back. Other variables still holding h keep the old value, so they must not be used after
        /// this call.
        /// </summary>
        internal static void PixaDestroy(ref IntPtr pixa)
        {
            library.LoadFunction<PixaDestroyFunction>(ProtectedStrings.Get(5696))(ref pixa);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixCreateFunction(int width, int height, int depth);

        /// <summary>
        /// width, height and depth are forwarded as three 32-bit ints in that order. The order must
        /// match the native export, because the marshaller matches arguments by position, not by
        /// name.
        /// </summary>
        internal static IntPtr PixCreate(int width, int height, int depth)
        {
            return library.LoadFunction<PixCreateFunction>(ProtectedStrings.Get(5674))(width, height, depth);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixCloneFunction(HandleRef pix);

        /// <summary>
        /// Returns a second IntPtr from native code. The caller has to track it separately from the
        /// handle passed in.
        /// </summary>
        internal static IntPtr PixClone(HandleRef pix)
        {
            return library.LoadFunction<PixCloneFunction>(ProtectedStrings.Get(5874))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void PixDestroyFunction(ref IntPtr pix);

        /// <summary>
        /// Same by-ref pattern as PixaDestroy. Only the variable passed here sees the native
        /// write-back, so other copies of the same handle are left stale.
        /// </summary>
        internal static void PixDestroy(ref IntPtr pix)
        {
            library.LoadFunction<PixDestroyFunction>(ProtectedStrings.Get(5842))(ref pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixEqualFunction(HandleRef first, HandleRef second, out int same);

        /// <summary>
        /// same is written by native code through a pointer to the caller's local. The int return
        /// value is a separate output, so callers get two results from one call.
        /// </summary>
        internal static int PixEqual(HandleRef first, HandleRef second, out int same)
        {
            return library.LoadFunction<PixEqualFunction>(ProtectedStrings.Get(5820))(first, second, out same);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixGetWidthFunction(HandleRef pix);

        internal static int PixGetWidth(HandleRef pix)
        {
            return library.LoadFunction<PixGetWidthFunction>(ProtectedStrings.Get(5988))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixGetHeightFunction(HandleRef pix);

        internal static int PixGetHeight(HandleRef pix)
        {
            return library.LoadFunction<PixGetHeightFunction>(ProtectedStrings.Get(5958))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixTransformWithValueFunction(HandleRef pix, uint value);

        /// <summary>
        /// value is a 32-bit unsigned int. Bit patterns above int.MaxValue cross intact rather than
        /// being sign-converted.
        /// </summary>
        internal static IntPtr PixTransformWithValue(HandleRef pix, uint value)
        {
            return library.LoadFunction<PixTransformWithValueFunction>(ProtectedStrings.Get(5921))(pix, value);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixGetDepthFunction(HandleRef pix);

        /// <summary>
        /// Returns the native int unchanged. Nothing here maps it to a managed enum or checks its
        /// range.
        /// </summary>
        internal static int PixGetDepth(HandleRef pix)
        {
            return library.LoadFunction<PixGetDepthFunction>(ProtectedStrings.Get(5897))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixGetXResFunction(HandleRef pix);

        internal static int PixGetXRes(HandleRef pix)
        {
            return library.LoadFunction<PixGetXResFunction>(ProtectedStrings.Get(6123))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixGetYResFunction(HandleRef pix);

        internal static int PixGetYRes(HandleRef pix)
        {
            return library.LoadFunction<PixGetYResFunction>(ProtectedStrings.Get(6088))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixGetResolutionFunction(HandleRef pix, out int xRes, out int yRes);

        /// <summary>
        /// Fetches both values in one native call through two out pointers. PixGetXRes and
        /// PixGetYRes fetch them one at a time.
        /// </summary>
        internal static int PixGetResolution(HandleRef pix, out int xRes, out int yRes)
        {
            return library.LoadFunction<PixGetResolutionFunction>(ProtectedStrings.Get(6058))(pix, out xRes, out yRes);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixGetWplFunction(HandleRef pix);

        internal static int PixGetWpl(HandleRef pix)
        {
            return library.LoadFunction<PixGetWplFunction>(ProtectedStrings.Get(5234))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixSetXResFunction(HandleRef pix, int xRes);

        /// <summary>
        /// Writes through the handle and returns the native int result as is.
        /// </summary>
        internal static int PixSetXRes(HandleRef pix, int xRes)
        {
            return library.LoadFunction<PixSetXResFunction>(ProtectedStrings.Get(5203))(pix, xRes);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixSetYResFunction(HandleRef pix, int yRes);

        internal static int PixSetYRes(HandleRef pix, int yRes)
        {
            return library.LoadFunction<PixSetYResFunction>(ProtectedStrings.Get(5181))(pix, yRes);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixSetResolutionFunction(HandleRef pix, int xRes, int yRes);

        /// <summary>
        /// Sets both values in one call. The x value comes before the y value, matching the
        /// delegate's argument order.
        /// </summary>
        internal static int PixSetResolution(HandleRef pix, int xRes, int yRes)
        {
            return library.LoadFunction<PixSetResolutionFunction>(ProtectedStrings.Get(5143))(pix, xRes, yRes);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixScaleResolutionFunction(HandleRef pix, float xScale, float yScale);

        /// <summary>
        /// xScale and yScale cross as 32-bit floats. The argument list is not variadic, so no
        /// promotion to double happens.
        /// </summary>
        internal static int PixScaleResolution(HandleRef pix, float xScale, float yScale)
        {
            return library.LoadFunction<PixScaleResolutionFunction>(ProtectedStrings.Get(5367))(pix, xScale, yScale);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixGetDataFunction(HandleRef pix);

        /// <summary>
        /// The returned pointer is not tied to any managed object. HandleRef keeps pix's owner
        /// alive only until this call returns, so the caller must keep that owner alive while it
        /// uses the pointer.
        /// </summary>
        internal static IntPtr PixGetData(HandleRef pix)
        {
            return library.LoadFunction<PixGetDataFunction>(ProtectedStrings.Get(5329))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate ImageFormat PixGetInputFormatFunction(HandleRef pix);

        /// <summary>
        /// The native int is turned straight into ImageFormat with no range check, so a value the
        /// enum does not define arrives as an undefined member instead of failing.
        /// </summary>
        internal static ImageFormat PixGetInputFormat(HandleRef pix)
        {
            return library.LoadFunction<PixGetInputFormatFunction>(ProtectedStrings.Get(5297))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixSetInputFormatFunction(HandleRef pix, ImageFormat format);

        /// <summary>
        /// format crosses as the enum's underlying integer type. Changing that type would change
        /// the native call's argument width.
        /// </summary>
        internal static int PixSetInputFormat(HandleRef pix, ImageFormat format)
        {
            return library.LoadFunction<PixSetInputFormatFunction>(ProtectedStrings.Get(5253))(pix, format);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixEndianByteSwapFunction(HandleRef pix);

        /// <summary>
        /// Takes only the handle and returns the native int result as is.
        /// </summary>
        internal static int PixEndianByteSwap(HandleRef pix)
        {
            return library.LoadFunction<PixEndianByteSwapFunction>(ProtectedStrings.Get(5495))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixReadFunction(string fileName);

        /// <summary>
        /// Uses the same ANSI string marshalling as PixaReadMultipageTiff. A null fileName is
        /// passed to native code as a null pointer.
        /// </summary>
        internal static IntPtr PixRead(string fileName)
        {
            return library.LoadFunction<PixReadFunction>(ProtectedStrings.Get(5473))(fileName);
        }

        /// <summary>
        /// Raw pointer parameters are passed without copying or pinning, so the delegate needs an
        /// unsafe context to declare them.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate IntPtr PixReadMemFunction(byte* data, int size);

        /// <summary>
        /// The caller must pin the buffer, for example with fixed, for the whole call, and size
        /// must not exceed the bytes available behind data. Native code reads exactly the range it
        /// is given.
        /// </summary>
        internal static unsafe IntPtr PixReadMem(byte* data, int size)
        {
            return library.LoadFunction<PixReadMemFunction>(ProtectedStrings.Get(5462))(data, size);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate IntPtr PixReadMemTiffFunction(byte* data, int size, int page);

        /// <summary>
        /// Same pinning and size rules as PixReadMem. page is forwarded as a plain int with no
        /// range check here.
        /// </summary>
        internal static unsafe IntPtr PixReadMemTiff(byte* data, int size, int page)
        {
            return library.LoadFunction<PixReadMemTiffFunction>(ProtectedStrings.Get(5452))(data, size, page);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixWriteFunction(string fileName, HandleRef pix, ImageFormat format);

        /// <summary>
        /// Combines all three marshalling kinds used in this class: an ANSI string, a HandleRef and
        /// an enum passed as its underlying integer.
        /// </summary>
        internal static int PixWrite(string fileName, HandleRef pix, ImageFormat format)
        {
            return library.LoadFunction<PixWriteFunction>(ProtectedStrings.Get(5435))(fileName, pix, format);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixApplySettingFunction(HandleRef pix, int value);

        /// <summary>
        /// Returns the native int result; value is forwarded unchanged.
        /// </summary>
        internal static int PixApplySetting(HandleRef pix, int value)
        {
            return library.LoadFunction<PixApplySettingFunction>(ProtectedStrings.Get(5396))(pix, value);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixGetColormapFunction(HandleRef pix);

        internal static IntPtr PixGetColormap(HandleRef pix)
        {
            return library.LoadFunction<PixGetColormapFunction>(ProtectedStrings.Get(5388))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixSetColormapFunction(HandleRef pix, HandleRef colormap);

        /// <summary>
        /// Both arguments are HandleRefs, so the owners of pix and of colormap both stay alive
        /// until the call returns.
        /// </summary>
        internal static int PixSetColormap(HandleRef pix, HandleRef colormap)
        {
            return library.LoadFunction<PixSetColormapFunction>(ProtectedStrings.Get(5627))(pix, colormap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixDestroyColormapFunction(HandleRef pix);

        internal static int PixDestroyColormap(HandleRef pix)
        {
            return library.LoadFunction<PixDestroyColormapFunction>(ProtectedStrings.Get(5597))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixConvertRGBToGrayFunction(HandleRef pix, float redWeight, float greenWeight, float blueWeight);

        /// <summary>
        /// The three weights cross as separate 32-bit floats in red, green, blue order. Nothing
        /// here checks their range or their sum.
        /// </summary>
        internal static IntPtr PixConvertRGBToGray(HandleRef pix, float redWeight, float greenWeight, float blueWeight)
        {
            return library.LoadFunction<PixConvertRGBToGrayFunction>(ProtectedStrings.Get(5555))(pix, redWeight, greenWeight, blueWeight);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixDeskewGeneralFunction(HandleRef pix, int sweepReduction, float sweepRange, float sweepDelta, int searchReduction, int threshold, out float angle, out float confidence);

        /// <summary>
        /// Six inputs go in by value. angle and confidence are written by native code through
        /// pointers to the caller's locals, and the IntPtr result is returned separately.
        /// </summary>
        internal static IntPtr PixDeskewGeneral(HandleRef pix, int sweepReduction, float sweepRange, float sweepDelta, int searchReduction, int threshold, out float angle, out float confidence)
        {
            return library.LoadFunction<PixDeskewGeneralFunction>(ProtectedStrings.Get(5522))(pix, sweepReduction, sweepRange, sweepDelta, searchReduction, threshold, out angle, out confidence);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixFindSkewFunction(HandleRef pix, out float angle, out float confidence);

        /// <summary>
        /// Returns the native int result alongside the two out floats. The three outputs are
        /// independent of each other.
        /// </summary>
        internal static int PixFindSkew(HandleRef pix, out float angle, out float confidence)
        {
            return library.LoadFunction<PixFindSkewFunction>(ProtectedStrings.Get(5507))(pix, out angle, out confidence);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixRotateFunction(HandleRef pix, float angle, RotationMethod method, RotationFill fill, int width, int height);

        /// <summary>
        /// method and fill are enums passed as their underlying integers. width and height follow
        /// them in that order.
        /// </summary>
        internal static IntPtr PixRotate(HandleRef pix, float angle, RotationMethod method, RotationFill fill, int width, int height)
        {
            return library.LoadFunction<PixRotateFunction>(ProtectedStrings.Get(4691))(pix, angle, method, fill, width, height);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixRotateOrthFunction(HandleRef pix, int quads);

        /// <summary>
        /// quads goes across as a plain int with no normalisation on the managed side.
        /// </summary>
        internal static IntPtr PixRotateOrth(HandleRef pix, int quads)
        {
            return library.LoadFunction<PixRotateOrthFunction>(ProtectedStrings.Get(4613))(pix, quads);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixRotateAMGrayFunction(HandleRef pix, float angle, byte grayValue);

        /// <summary>
        /// grayValue is a single byte. Its delegate type must stay byte so the argument width
        /// matches the native parameter.
        /// </summary>
        internal static IntPtr PixRotateAMGray(HandleRef pix, float angle, byte grayValue)
        {
            return library.LoadFunction<PixRotateAMGrayFunction>(ProtectedStrings.Get(4831))(pix, angle, grayValue);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixRotate90Function(HandleRef pix, int direction);

        internal static IntPtr PixRotate90(HandleRef pix, int direction)
        {
            return library.LoadFunction<PixRotate90Function>(ProtectedStrings.Get(4984))(pix, direction);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixCloseGrayFunction(HandleRef pix, int horizontalSize, int verticalSize);

        /// <summary>
        /// Takes the handle plus two ints and returns the native result as a raw IntPtr.
        /// </summary>
        internal static IntPtr PixCloseGray(HandleRef pix, int horizontalSize, int verticalSize)
        {
            return library.LoadFunction<PixCloseGrayFunction>(ProtectedStrings.Get(4912))(pix, horizontalSize, verticalSize);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixErodeGrayFunction(HandleRef pix, int horizontalSize, int verticalSize);

        internal static IntPtr PixErodeGray(HandleRef pix, int horizontalSize, int verticalSize)
        {
            return library.LoadFunction<PixErodeGrayFunction>(ProtectedStrings.Get(4897))(pix, horizontalSize, verticalSize);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixDilateFunction(HandleRef destination, HandleRef source, HandleRef sel);

        /// <summary>
        /// Three HandleRefs keep all three owners alive for the call. Because the marshaller
        /// matches by position, destination must stay first and source second.
        /// </summary>
        internal static IntPtr PixDilate(HandleRef destination, HandleRef source, HandleRef sel)
        {
            return library.LoadFunction<PixDilateFunction>(ProtectedStrings.Get(4867))(destination, source, sel);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixDilateGrayFunction(HandleRef pix, int horizontalSize, int verticalSize);

        internal static IntPtr PixDilateGray(HandleRef pix, int horizontalSize, int verticalSize)
        {
            return library.LoadFunction<PixDilateGrayFunction>(ProtectedStrings.Get(5091))(pix, horizontalSize, verticalSize);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixCombineMaskedFunction(HandleRef destination, HandleRef source, HandleRef mask);

        /// <summary>
        /// Returns the native int result. All three HandleRefs keep their owners alive only until
        /// return.
        /// </summary>
        internal static int PixCombineMasked(HandleRef destination, HandleRef source, HandleRef mask)
        {
            return library.LoadFunction<PixCombineMaskedFunction>(ProtectedStrings.Get(5030))(destination, source, mask);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixApplyWithReferenceFunction(HandleRef pix, HandleRef reference, int first, int second);

        /// <summary>
        /// first and second are forwarded unchanged after the two handles.
        /// </summary>
        internal static IntPtr PixApplyWithReference(HandleRef pix, HandleRef reference, int first, int second)
        {
            return library.LoadFunction<PixApplyWithReferenceFunction>(ProtectedStrings.Get(5015))(pix, reference, first, second);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixThresholdToBinaryFunction(HandleRef pix, int threshold);

        internal static IntPtr PixThresholdToBinary(HandleRef pix, int threshold)
        {
            return library.LoadFunction<PixThresholdToBinaryFunction>(ProtectedStrings.Get(4995))(pix, threshold);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixInvertFunction(HandleRef destination, HandleRef source);

        /// <summary>
        /// Same destination-then-source argument order as PixDilate.
        /// </summary>
        internal static IntPtr PixInvert(HandleRef destination, HandleRef source)
        {
            return library.LoadFunction<PixInvertFunction>(ProtectedStrings.Get(4216))(destination, source);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixTransformRegionFunction(HandleRef pix, int first, int second, int third, int fourth, int fifth);

        /// <summary>
        /// Five int arguments follow the handle in a fixed order that the native export has to
        /// match.
        /// </summary>
        internal static IntPtr PixTransformRegion(HandleRef pix, int first, int second, int third, int fourth, int fifth)
        {
            return library.LoadFunction<PixTransformRegionFunction>(ProtectedStrings.Get(4194))(pix, first, second, third, fourth, fifth);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixApplyMaskedFilterFunction(HandleRef pix, HandleRef mask, HandleRef gray, float fraction, int first, int second);

        /// <summary>
        /// fraction is a 32-bit float placed between the handle arguments and the two trailing
        /// ints.
        /// </summary>
        internal static IntPtr PixApplyMaskedFilter(HandleRef pix, HandleRef mask, HandleRef gray, float fraction, int first, int second)
        {
            return library.LoadFunction<PixApplyMaskedFilterFunction>(ProtectedStrings.Get(4184))(pix, mask, gray, fraction, first, second);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixAndFunction(HandleRef destination, HandleRef first, HandleRef second);

        /// <summary>
        /// The bitwise wrappers here and below share one signature: a destination followed by two
        /// inputs, returning an IntPtr.
        /// </summary>
        internal static IntPtr PixAnd(HandleRef destination, HandleRef first, HandleRef second)
        {
            return library.LoadFunction<PixAndFunction>(ProtectedStrings.Get(4170))(destination, first, second);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixOrFunction(HandleRef destination, HandleRef first, HandleRef second);

        internal static IntPtr PixOr(HandleRef destination, HandleRef first, HandleRef second)
        {
            return library.LoadFunction<PixOrFunction>(ProtectedStrings.Get(4133))(destination, first, second);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixXorFunction(HandleRef destination, HandleRef first, HandleRef second);

        internal static IntPtr PixXor(HandleRef destination, HandleRef first, HandleRef second)
        {
            return library.LoadFunction<PixXorFunction>(ProtectedStrings.Get(4103))(destination, first, second);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixSubtractFunction(HandleRef destination, HandleRef first, HandleRef second);

        internal static IntPtr PixSubtract(HandleRef destination, HandleRef first, HandleRef second)
        {
            return library.LoadFunction<PixSubtractFunction>(ProtectedStrings.Get(4325))(destination, first, second);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr SelCreateFromStringFunction(string text, int height, int width, string name);

        /// <summary>
        /// Both strings are marshalled as ANSI copies for the call only. height comes before width
        /// in this signature, the reverse of PixCreate.
        /// </summary>
        internal static IntPtr SelCreateFromString(string text, int height, int width, string name)
        {
            return library.LoadFunction<SelCreateFromStringFunction>(ProtectedStrings.Get(4285))(text, height, width, name);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr SelCreateBrickFunction(int height, int width, int centerY, int centerX, SelType type);

        /// <summary>
        /// height, width, centerY and centerX are ints; type is an enum passed as its underlying
        /// integer.
        /// </summary>
        internal static IntPtr SelCreateBrick(int height, int width, int centerY, int centerX, SelType type)
        {
            return library.LoadFunction<SelCreateBrickFunction>(ProtectedStrings.Get(4236))(height, width, centerY, centerX, type);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SelDestroyFunction(ref IntPtr sel);

        /// <summary>
        /// Same by-ref release pattern as the other destroy wrappers. Other copies of the handle
        /// are left unchanged.
        /// </summary>
        internal static void SelDestroy(ref IntPtr sel)
        {
            library.LoadFunction<SelDestroyFunction>(ProtectedStrings.Get(4456))(ref sel);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixOtsuAdaptiveThresholdFunction(HandleRef pix, int tileWidth, int tileHeight, int smoothX, int smoothY, float scoreFraction, out IntPtr thresholds, out IntPtr binarized);

        /// <summary>
        /// thresholds and binarized come back as raw pointers with no managed owner. Nothing in
        /// this class releases them, so the caller has to.
        /// </summary>
        internal static int PixOtsuAdaptiveThreshold(HandleRef pix, int tileWidth, int tileHeight, int smoothX, int smoothY, float scoreFraction, out IntPtr thresholds, out IntPtr binarized)
        {
            return library.LoadFunction<PixOtsuAdaptiveThresholdFunction>(ProtectedStrings.Get(4389))(pix, tileWidth, tileHeight, smoothX, smoothY, scoreFraction, out thresholds, out binarized);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixSauvolaBinarizeFunction(HandleRef pix, int windowHalfSize, float factor, int addBorder, out IntPtr localMeans, out IntPtr localDeviations, out IntPtr thresholds, out IntPtr binarized);

        /// <summary>
        /// Returns one int and four out pointers. addBorder is an int flag, not a bool, so it
        /// crosses as a plain 32-bit value.
        /// </summary>
        internal static int PixSauvolaBinarize(HandleRef pix, int windowHalfSize, float factor, int addBorder, out IntPtr localMeans, out IntPtr localDeviations, out IntPtr thresholds, out IntPtr binarized)
        {
            return library.LoadFunction<PixSauvolaBinarizeFunction>(ProtectedStrings.Get(4576))(pix, windowHalfSize, factor, addBorder, out localMeans, out localDeviations, out thresholds, out binarized);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixSauvolaBinarizeTiledFunction(HandleRef pix, int windowHalfSize, float factor, int tilesX, int tilesY, out IntPtr thresholds, out IntPtr binarized);

        /// <summary>
        /// Like PixSauvolaBinarize but with tile counts and two out pointers instead of four.
        /// </summary>
        internal static int PixSauvolaBinarizeTiled(HandleRef pix, int windowHalfSize, float factor, int tilesX, int tilesY, out IntPtr thresholds, out IntPtr binarized)
        {
            return library.LoadFunction<PixSauvolaBinarizeTiledFunction>(ProtectedStrings.Get(4575))(pix, windowHalfSize, factor, tilesX, tilesY, out thresholds, out binarized);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixScaleFunction(HandleRef pix, float scaleX, float scaleY);

        internal static IntPtr PixScale(HandleRef pix, float scaleX, float scaleY)
        {
            return library.LoadFunction<PixScaleFunction>(ProtectedStrings.Get(4540))(pix, scaleX, scaleY);
        }

        /// <summary>
        /// Defaults on a delegate parameter apply only when the delegate is invoked with the
        /// argument omitted.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixApplyWithOptionsFunction(HandleRef pix, HandleRef other, uint first = 0u, uint second = 0u);

        /// <summary>
        /// The compiler fills in omitted arguments at the call site, so PixApplyWithOptions(a, b)
        /// sends first = 0 and second = 0. The wrapper passes both explicitly, so the delegate's
        /// own defaults never take effect here.
        /// </summary>
        internal static IntPtr PixApplyWithOptions(HandleRef pix, HandleRef other, uint first = 0u, uint second = 0u)
        {
            return library.LoadFunction<PixApplyWithOptionsFunction>(ProtectedStrings.Get(4498))(pix, other, first, second);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixScaleToSizeFunction(HandleRef pix, int width, int height);

        /// <summary>
        /// width and height are forwarded as given. No aspect-ratio calculation happens on the
        /// managed side.
        /// </summary>
        internal static IntPtr PixScaleToSize(HandleRef pix, int width, int height)
        {
            return library.LoadFunction<PixScaleToSizeFunction>(ProtectedStrings.Get(11903))(pix, width, height);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixResampleToSizeFunction(HandleRef pix, int width, int height);

        /// <summary>
        /// Same signature as PixScaleToSize but bound to a different entry point.
        /// </summary>
        internal static IntPtr PixResampleToSize(HandleRef pix, int width, int height)
        {
            return library.LoadFunction<PixResampleToSizeFunction>(ProtectedStrings.Get(11887))(pix, width, height);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixAdjustRegionFunction(HandleRef pix, int first, int second, int third, int fourth, int fifth, int sixth);

        internal static IntPtr PixAdjustRegion(HandleRef pix, int first, int second, int third, int fourth, int fifth, int sixth)
        {
            // Six ints follow the handle in fixed positional order.
            return library.LoadFunction<PixAdjustRegionFunction>(ProtectedStrings.Get(11847))(pix, first, second, third, fourth, fifth, sixth);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixAnalyzeFunction(HandleRef pix, AnalysisMode mode, int first, int second, out float firstResult, out float secondResult, out float thirdResult, string debugFile);

        /// <summary>
        /// mode is an enum passed as an integer. Three floats come back through out pointers. A
        /// null debugFile is passed as a null pointer.
        /// </summary>
        internal static IntPtr PixAnalyze(HandleRef pix, AnalysisMode mode, int first, int second, out float firstResult, out float secondResult, out float thirdResult, string debugFile)
        {
            return library.LoadFunction<PixAnalyzeFunction>(ProtectedStrings.Get(11796))(pix, mode, first, second, out firstResult, out secondResult, out thirdResult, debugFile);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixAddBorderFunction(HandleRef pix, int borderSize, uint value);

        internal static IntPtr PixAddBorder(HandleRef pix, int borderSize, uint value)
        {
            // borderSize is an int and value a 32-bit unsigned int.
            return library.LoadFunction<PixAddBorderFunction>(ProtectedStrings.Get(12019))(pix, borderSize, value);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixSelectFunction(HandleRef pix, SelectionMode mode, int first, int second);

        internal static IntPtr PixSelect(HandleRef pix, SelectionMode mode, int first, int second)
        {
            // mode is an enum passed as its underlying integer, followed by two ints.
            return library.LoadFunction<PixSelectFunction>(ProtectedStrings.Get(12012))(pix, mode, first, second);
        }

        /// <summary>
        /// bool with no MarshalAs crosses as a 4-byte Win32 BOOL holding 0 or 1, so the native
        /// parameter must be int-sized. A one-byte C bool would be read at the wrong width.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixConvertFunction(HandleRef pix, bool flag);

        internal static IntPtr PixConvert(HandleRef pix, bool flag)
        {
            return library.LoadFunction<PixConvertFunction>(ProtectedStrings.Get(11979))(pix, flag);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixRemoveBorderGeneralFunction(HandleRef pix, int left, int right, int top, int bottom);

        internal static IntPtr PixRemoveBorderGeneral(HandleRef pix, int left, int right, int top, int bottom)
        {
            // The four border amounts are passed in left, right, top, bottom order.
            return library.LoadFunction<PixRemoveBorderGeneralFunction>(ProtectedStrings.Get(11906))(pix, left, right, top, bottom);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixConvertPrimaryFunction(HandleRef pix);

        internal static IntPtr PixConvertPrimary(HandleRef pix)
        {
            // Takes only the handle and returns a raw IntPtr.
            return library.LoadFunction<PixConvertPrimaryFunction>(ProtectedStrings.Get(12133))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixConvertSecondaryFunction(HandleRef pix);

        internal static IntPtr PixConvertSecondary(HandleRef pix)
        {
            // Same shape as PixConvertPrimary, bound to a different entry point.
            return library.LoadFunction<PixConvertSecondaryFunction>(ProtectedStrings.Get(12065))(pix);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixcmapCreateFunction(int depth);

        internal static IntPtr PixcmapCreate(int depth)
        {
            // Only depth is passed; the result is an unowned IntPtr.
            return library.LoadFunction<PixcmapCreateFunction>(ProtectedStrings.Get(12242))(depth);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixcmapCreateRandomFunction(int depth, int hasBlack, int hasWhite);

        internal static IntPtr PixcmapCreateRandom(int depth, int hasBlack, int hasWhite)
        {
            // hasBlack and hasWhite are ints, not bools, so they use plain 32-bit marshalling.
            return library.LoadFunction<PixcmapCreateRandomFunction>(ProtectedStrings.Get(12179))(depth, hasBlack, hasWhite);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixcmapCreateLinearFunction(int depth, int levels);

        internal static IntPtr PixcmapCreateLinear(int depth, int levels)
        {
            return library.LoadFunction<PixcmapCreateLinearFunction>(ProtectedStrings.Get(12175))(depth, levels);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixcmapCopyFunction(HandleRef colormap);

        internal static IntPtr PixcmapCopy(HandleRef colormap)
        {
            // The result is a separate IntPtr that the caller must track and release on its own.
            return library.LoadFunction<PixcmapCopyFunction>(ProtectedStrings.Get(11363))(colormap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void PixcmapDestroyFunction(ref IntPtr colormap);

        internal static void PixcmapDestroy(ref IntPtr colormap)
        {
            // Same by-ref release pattern as PixDestroy.
            library.LoadFunction<PixcmapDestroyFunction>(ProtectedStrings.Get(11314))(ref colormap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetCountFunction(HandleRef colormap);

        internal static int PixcmapGetCount(HandleRef colormap)
        {
            return library.LoadFunction<PixcmapGetCountFunction>(ProtectedStrings.Get(11271))(colormap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetFreeCountFunction(HandleRef colormap);

        internal static int PixcmapGetFreeCount(HandleRef colormap)
        {
            return library.LoadFunction<PixcmapGetFreeCountFunction>(ProtectedStrings.Get(11512))(colormap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetDepthFunction(HandleRef colormap);

        internal static int PixcmapGetDepth(HandleRef colormap)
        {
            return library.LoadFunction<PixcmapGetDepthFunction>(ProtectedStrings.Get(11461))(colormap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetMinDepthFunction(HandleRef colormap, out int minDepth);

        internal static int PixcmapGetMinDepth(HandleRef colormap, out int minDepth)
        {
            // minDepth is written through an out pointer. The int return is a separate result.
            return library.LoadFunction<PixcmapGetMinDepthFunction>(ProtectedStrings.Get(11439))(colormap, out minDepth);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapClearFunction(HandleRef colormap);

        internal static int PixcmapClear(HandleRef colormap)
        {
            return library.LoadFunction<PixcmapClearFunction>(ProtectedStrings.Get(11635))(colormap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapAddColorFunction(HandleRef colormap, int red, int green, int blue);

        internal static int PixcmapAddColor(HandleRef colormap, int red, int green, int blue)
        {
            // The three channel values cross as full ints. Nothing here clamps them to any range.
            return library.LoadFunction<PixcmapAddColorFunction>(ProtectedStrings.Get(11610))(colormap, red, green, blue);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapAddNewColorFunction(HandleRef colormap, int red, int green, int blue, out int index);

        internal static int PixcmapAddNewColor(HandleRef colormap, int red, int green, int blue, out int index)
        {
            // index is written by native code. Read it only together with the int return, which is
            // the call's separate result.
            return library.LoadFunction<PixcmapAddNewColorFunction>(ProtectedStrings.Get(11581))(colormap, red, green, blue, out index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapAddNearestColorFunction(HandleRef colormap, int red, int green, int blue, out int index);

        internal static int PixcmapAddNearestColor(HandleRef colormap, int red, int green, int blue, out int index)
        {
            return library.LoadFunction<PixcmapAddNearestColorFunction>(ProtectedStrings.Get(11543))(colormap, red, green, blue, out index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapUsableColorFunction(HandleRef colormap, int red, int green, int blue, out int usable);

        internal static int PixcmapUsableColor(HandleRef colormap, int red, int green, int blue, out int usable)
        {
            // usable comes back as an int, not a bool.
            return library.LoadFunction<PixcmapUsableColorFunction>(ProtectedStrings.Get(11531))(colormap, red, green, blue, out usable);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapAddBlackOrWhiteFunction(HandleRef colormap, int color, out int index);

        internal static int PixcmapAddBlackOrWhite(HandleRef colormap, int color, out int index)
        {
            // color is an int selector. index is filled through an out pointer.
            return library.LoadFunction<PixcmapAddBlackOrWhiteFunction>(ProtectedStrings.Get(11756))(colormap, color, out index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapSetBlackAndWhiteFunction(HandleRef colormap, int setBlack, int setWhite);

        internal static int PixcmapSetBlackAndWhite(HandleRef colormap, int setBlack, int setWhite)
        {
            return library.LoadFunction<PixcmapSetBlackAndWhiteFunction>(ProtectedStrings.Get(11724))(colormap, setBlack, setWhite);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetColorFunction(HandleRef colormap, int index, out int red, out int green, out int blue);

        internal static int PixcmapGetColor(HandleRef colormap, int index, out int red, out int green, out int blue)
        {
            // index is forwarded unchecked. The three channels return through separate out
            // pointers.
            return library.LoadFunction<PixcmapGetColorFunction>(ProtectedStrings.Get(11692))(colormap, index, out red, out green, out blue);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetColor32Function(HandleRef colormap, int index, out int color);

        internal static int PixcmapGetColor32(HandleRef colormap, int index, out int color)
        {
            // color comes back as a single int instead of three separate channels.
            return library.LoadFunction<PixcmapGetColor32Function>(ProtectedStrings.Get(11663))(colormap, index, out color);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapResetColorFunction(HandleRef colormap, int index, int red, int green, int blue);

        internal static int PixcmapResetColor(HandleRef colormap, int index, int red, int green, int blue)
        {
            // Overwrites an entry by index. The index and channels are forwarded without checks.
            return library.LoadFunction<PixcmapResetColorFunction>(ProtectedStrings.Get(10860))(colormap, index, red, green, blue);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetIndexFunction(HandleRef colormap, int red, int green, int blue, out int index);

        internal static int PixcmapGetIndex(HandleRef colormap, int red, int green, int blue, out int index)
        {
            return library.LoadFunction<PixcmapGetIndexFunction>(ProtectedStrings.Get(10840))(colormap, red, green, blue, out index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapHasColorFunction(HandleRef colormap, int color);

        internal static int PixcmapHasColor(HandleRef colormap, int color)
        {
            // Returns the native int result directly.
            return library.LoadFunction<PixcmapHasColorFunction>(ProtectedStrings.Get(10794))(colormap, color);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapCountGrayColorsFunction(HandleRef colormap, out int grayCount);

        internal static int PixcmapCountGrayColors(HandleRef colormap, out int grayCount)
        {
            return library.LoadFunction<PixcmapCountGrayColorsFunction>(ProtectedStrings.Get(10988))(colormap, out grayCount);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetRankIntensityFunction(HandleRef colormap, float rank, out int index);

        internal static int PixcmapGetRankIntensity(HandleRef colormap, float rank, out int index)
        {
            // rank is a 32-bit float. index is written by native code.
            return library.LoadFunction<PixcmapGetRankIntensityFunction>(ProtectedStrings.Get(10927))(colormap, rank, out index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetNearestIndexFunction(HandleRef colormap, int red, int green, int blue, out int index);

        internal static int PixcmapGetNearestIndex(HandleRef colormap, int red, int green, int blue, out int index)
        {
            return library.LoadFunction<PixcmapGetNearestIndexFunction>(ProtectedStrings.Get(11125))(colormap, red, green, blue, out index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGetNearestGrayIndexFunction(HandleRef colormap, int value, out int index);

        internal static int PixcmapGetNearestGrayIndex(HandleRef colormap, int value, out int index)
        {
            // value is a single int, unlike the three channel arguments of PixcmapGetNearestIndex.
            return library.LoadFunction<PixcmapGetNearestGrayIndexFunction>(ProtectedStrings.Get(11084))(colormap, value, out index);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixcmapGrayToColorFunction(int color);

        internal static IntPtr PixcmapGrayToColor(int color)
        {
            // Takes no handle at all and returns an unowned IntPtr.
            return library.LoadFunction<PixcmapGrayToColorFunction>(ProtectedStrings.Get(11022))(color);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixcmapColorToGrayFunction(HandleRef colormap, float redWeight, float greenWeight, float blueWeight);

        internal static IntPtr PixcmapColorToGray(HandleRef colormap, float redWeight, float greenWeight, float blueWeight)
        {
            // Same weight order as PixConvertRGBToGray, applied to a colormap handle.
            return library.LoadFunction<PixcmapColorToGrayFunction>(ProtectedStrings.Get(11195))(colormap, redWeight, greenWeight, blueWeight);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapToArraysFunction(HandleRef colormap, out IntPtr redMap, out IntPtr greenMap, out IntPtr blueMap);

        internal static int PixcmapToArrays(HandleRef colormap, out IntPtr redMap, out IntPtr greenMap, out IntPtr blueMap)
        {
            // The three out pointers carry no length. The caller has to learn the entry count
            // separately, for example from PixcmapGetCount, before reading them.
            return library.LoadFunction<PixcmapToArraysFunction>(ProtectedStrings.Get(11137))(colormap, out redMap, out greenMap, out blueMap);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapToRGBTableFunction(HandleRef colormap, out IntPtr table, out int colorCount);

        internal static int PixcmapToRGBTable(HandleRef colormap, out IntPtr table, out int colorCount)
        {
            // table comes back with colorCount beside it. Read no more than colorCount entries.
            return library.LoadFunction<PixcmapToRGBTableFunction>(ProtectedStrings.Get(10343))(colormap, out table, out colorCount);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapSerializeToMemoryFunction(HandleRef colormap, out int components, out int colorCount, out IntPtr data, out int byteCount);

        internal static int PixcmapSerializeToMemory(HandleRef colormap, out int components, out int colorCount, out IntPtr data, out int byteCount)
        {
            // data comes back with byteCount, and components and colorCount describe its layout.
            // Keep all four together when passing the data on.
            return library.LoadFunction<PixcmapSerializeToMemoryFunction>(ProtectedStrings.Get(10328))(colormap, out components, out colorCount, out data, out byteCount);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr PixcmapDeserializeFromMemoryFunction(HandleRef data, int components, int colorCount);

        internal static IntPtr PixcmapDeserializeFromMemory(HandleRef data, int components, int colorCount)
        {
            // data is taken as a HandleRef, and the component and color counts must describe the
            // buffer it refers to.
            return library.LoadFunction<PixcmapDeserializeFromMemoryFunction>(ProtectedStrings.Get(10270))(data, components, colorCount);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapGammaTRCFunction(HandleRef colormap, float gamma, int minValue, int maxValue);

        internal static int PixcmapGammaTRC(HandleRef colormap, float gamma, int minValue, int maxValue)
        {
            // gamma is a float. minValue and maxValue follow as ints.
            return library.LoadFunction<PixcmapGammaTRCFunction>(ProtectedStrings.Get(10439))(colormap, gamma, minValue, maxValue);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapContrastTRCFunction(HandleRef colormap, float factor);

        internal static int PixcmapContrastTRC(HandleRef colormap, float factor)
        {
            // factor is a single 32-bit float.
            return library.LoadFunction<PixcmapContrastTRCFunction>(ProtectedStrings.Get(10411))(colormap, factor);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PixcmapShiftIntensityFunction(HandleRef colormap, float fraction);

        internal static int PixcmapShiftIntensity(HandleRef colormap, float fraction)
        {
            // fraction is a single 32-bit float. The result is the native int.
            return library.LoadFunction<PixcmapShiftIntensityFunction>(ProtectedStrings.Get(10381))(colormap, fraction);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int BoxaGetCountFunction(HandleRef boxa);

        internal static int BoxaGetCount(HandleRef boxa)
        {
            // Returns the native count unchanged.
            return library.LoadFunction<BoxaGetCountFunction>(ProtectedStrings.Get(10601))(boxa);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr BoxaGetBoxFunction(HandleRef boxa, int index, PixArrayAccessType accessType);

        internal static IntPtr BoxaGetBox(HandleRef boxa, int index, PixArrayAccessType accessType)
        {
            // Uses the same index and access-type convention as PixaGetPix.
            return library.LoadFunction<BoxaGetBoxFunction>(ProtectedStrings.Get(10557))(boxa, index, accessType);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int BoxGetGeometryFunction(HandleRef box, out int x, out int y, out int width, out int height);

        internal static int BoxGetGeometry(HandleRef box, out int x, out int y, out int width, out int height)
        {
            // Four ints come back through out pointers in x, y, width, height order. The int
            // return is separate from them.
            return library.LoadFunction<BoxGetGeometryFunction>(ProtectedStrings.Get(10520))(box, out x, out y, out width, out height);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void BoxaDestroyFunction(ref IntPtr boxa);

        internal static void BoxaDestroy(ref IntPtr boxa)
        {
            // Same by-ref release pattern as the other destroy wrappers.
            library.LoadFunction<BoxaDestroyFunction>(ProtectedStrings.Get(10727))(ref boxa);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void BoxDestroyFunction(ref IntPtr box);

        internal static void BoxDestroy(ref IntPtr box)
        {
            // Releases a single item by ref. Handles obtained from BoxaGetBox depend on the access
            // type chosen there, which this wrapper does not check.
            library.LoadFunction<BoxDestroyFunction>(ProtectedStrings.Get(10701))(ref box);
        }
    }
}
