/*
 * Forwards every call to one of two native API classes, PrimaryNativeApi or SecondaryNativeApi,
 * picked by the NativeBinding argument that each method takes first. Each method is a switch with
 * one case per binding and a default that throws NotImplementedException, so both classes must
 * expose a matching signature for every entry point listed here. Handles travel as HandleRef, and
 * other pointers and text travel as IntPtr or string, all passed through unchanged: no result is
 * converted, checked or freed at this layer. The class holds no fields, so only callers track
 * which binding a given handle belongs to, and they must keep passing that same value with it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Both attributes apply to the whole class. SecurityCritical places its members in the
    /// critical tier of the .NET Framework security transparency model, and
    /// SuppressUnmanagedCodeSecurity concerns the runtime's permission check for unmanaged calls.
    /// .NET Core and later ignore these code access security attributes.
    /// </summary>
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeApi
    {
        /// <summary>
        /// Passes level, textOnly, pixa and blockIds straight to the chosen binding. textOnly is an
        /// int rather than a bool, and the two pointers stay raw IntPtr values, so the native side
        /// defines any flag convention and whatever pixa and blockIds point to. The returned
        /// pointer comes back unconverted.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetComponentImages(NativeBinding binding, HandleRef handle, IteratorLevel level, int textOnly, IntPtr pixa, IntPtr blockIds)
        {
            // The library is chosen afresh from the argument on every call. Two calls with
            // different binding values therefore reach two separate native implementations, even
            // when the handle is the same.
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetComponentImages(handle, level, textOnly, pixa, blockIds);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetComponentImages(handle, level, textOnly, pixa, blockIds);
                default:
                    // Reached for any NativeBinding value other than the two named members, such
                    // as one cast from an unlisted integer. Every method in this class ends its
                    // switch this way, so no call falls through silently.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Takes only the engine handle and returns a raw pointer from the chosen library. Nothing
        /// here tests the result, so a zero IntPtr from the native side reaches the caller
        /// unchanged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr AnalyseLayout(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.AnalyseLayout(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.AnalyseLayout(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A void entry point: each case returns right after its call, so control never reaches the
        /// default throw. There is no try block, so an exception raised by the callee goes straight
        /// to the caller.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void Clear(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.Clear(handle);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.Clear(handle);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Needs no handle, only the binding. The IntPtr returned is neither wrapped nor recorded
        /// here. Any HandleRef later built around it must travel with the same binding value,
        /// because this layer never links a pointer to the library that produced it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr Create(NativeBinding binding)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.Create();
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.Create();
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same early-return shape as Clear. Calling it with a binding other than the one the
        /// handle came from sends the handle to the other library, and this layer cannot detect
        /// that.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void Delete(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.Delete(handle);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.Delete(handle);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The chosen binding fills all four out values. On the default path the throw means C#
        /// requires no assignment, so callers never receive partly set results. scriptName stays a
        /// raw pointer and is not turned into a string here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int DetectOrientationScript(NativeBinding binding, HandleRef handle, out int orientationDegrees, out float orientationConfidence, out IntPtr scriptName, out float scriptConfidence)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.DetectOrientationScript(handle, out orientationDegrees, out orientationConfidence, out scriptName, out scriptConfidence);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.DetectOrientationScript(handle, out orientationDegrees, out orientationConfidence, out scriptName, out scriptConfidence);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The variable name goes in as a managed string, and the callee's declaration decides how
        /// it is marshalled. The flag comes back through an int out parameter rather than a bool,
        /// and the int return value is forwarded without being interpreted.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int GetBoolVariable(NativeBinding binding, HandleRef handle, string name, out int value)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetBoolVariable(handle, name, out value);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetBoolVariable(handle, name, out value);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same shape as GetBoolVariable but with a double out value. Nothing here checks the
        /// returned status before the caller reads value, so the caller must look at the status
        /// itself.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int GetDoubleVariable(NativeBinding binding, HandleRef handle, string name, out double value)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetDoubleVariable(handle, name, out value);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetDoubleVariable(handle, name, out value);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// pageNumber is forwarded as given, with no range check, so a negative or very large
        /// number reaches the native side. The text comes back as an IntPtr for the caller to
        /// decode, and this method frees nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetHocrText(NativeBinding binding, HandleRef handle, int pageNumber)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetHocrText(handle, pageNumber);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetHocrText(handle, pageNumber);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Mirrors GetHocrText in its arguments and its return shape. The only difference is which
        /// function of the chosen binding receives the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetAltoText(NativeBinding binding, HandleRef handle, int pageNumber)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetAltoText(handle, pageNumber);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetAltoText(handle, pageNumber);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a raw image pointer obtained through the engine handle. HandleRef keeps the
        /// engine wrapper reachable only until this call returns, so the caller must arrange any
        /// longer tie between that wrapper and the pointer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetInputImage(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetInputImage(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetInputImage(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Identical in shape to GetBoolVariable. Both deliver an int out value, so at this level
        /// they differ only in which native function is called.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int GetIntVariable(NativeBinding binding, HandleRef handle, string name, out int value)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetIntVariable(handle, name, out value);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetIntVariable(handle, name, out value);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The raw pointer returned is neither wrapped nor checked. A zero value therefore reaches
        /// the caller as it is, rather than raising an exception.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetIterator(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetIterator(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetIterator(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a SegmentationMode straight from the callee. A C# enum can hold any value of its
        /// underlying type, so a number with no named member arrives unchanged and is not validated
        /// here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static SegmentationMode GetPageSegMode(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetPageSegMode(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetPageSegMode(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Unlike the other variable getters, it has no out value and no status code. The result is
        /// a raw IntPtr, so the caller must handle a zero pointer and decode the text itself.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetStringVariable(NativeBinding binding, HandleRef handle, string name)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetStringVariable(handle, name);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetStringVariable(handle, name);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Takes the engine handle only and returns an image pointer from the chosen binding,
        /// without wrapping, checking or freeing it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetThresholdedImage(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetThresholdedImage(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetThresholdedImage(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The file name is handed over as a managed string, with no existence or null check in
        /// this layer. The method returns nothing, so it has no value through which to report a
        /// problem to the caller.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void ReadConfigFile(NativeBinding binding, HandleRef handle, string fileName)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.ReadConfigFile(handle, fileName);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.ReadConfigFile(handle, fileName);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// One of two methods here, with GetVersion, that return a managed string directly. The
        /// callee's declaration therefore sets the conversion from native text, whereas for
        /// GetUtf8Text the caller decodes the pointer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static string GetInitLanguages(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetInitLanguages(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetInitLanguages(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A void setter that forwards the name unchanged, with no null check. Each case returns
        /// straight after its call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void SetOutputName(NativeBinding binding, HandleRef handle, string name)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.SetOutputName(handle, name);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.SetOutputName(handle, name);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the text as a raw IntPtr, so whoever reads the pointer does the decoding, not
        /// this method.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetUtf8Text(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetUtf8Text(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetUtf8Text(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// All ten arguments after binding go through unchanged. configSize and variablesSize are
        /// passed separately from the arrays and are never compared with configFiles.Length or
        /// variableNames.Length here. For three name-value pairs, for example, the caller supplies
        /// new UIntPtr(3) itself. The two counts also differ in type, int versus UIntPtr.
        /// engineMode is a plain int rather than an enum, so no value is checked before the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int Init(NativeBinding binding, HandleRef handle, string dataPath, string language, int engineMode, string[] configFiles, int configSize, string[] variableNames, string[] variableValues, UIntPtr variablesSize, bool setOnlyNonDebugParams)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.Init(handle, dataPath, language, engineMode, configFiles, configSize, variableNames, variableValues, variablesSize, setOnlyNonDebugParams);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.Init(handle, dataPath, language, engineMode, configFiles, configSize, variableNames, variableValues, variablesSize, setOnlyNonDebugParams);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the chosen binding's int result with no scaling or clamping, so the caller sees
        /// exactly the range the native function uses.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int MeanTextConf(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.MeanTextConf(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.MeanTextConf(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Takes a second HandleRef, monitor, alongside the engine handle. Both are forwarded as
        /// they are, and each HandleRef keeps its wrapped object from being garbage collected until
        /// the call returns.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int Recognize(NativeBinding binding, HandleRef handle, HandleRef monitor)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.Recognize(handle, monitor);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.Recognize(handle, monitor);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The value is a raw IntPtr rather than a string. The caller arranges its encoding and the
        /// lifetime of the memory it points at before the call, and only the pointer value is
        /// forwarded.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int SetDebugVariable(NativeBinding binding, HandleRef handle, string name, IntPtr value)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.SetDebugVariable(handle, name, value);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.SetDebugVariable(handle, name, value);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Both the engine and the image travel as HandleRef, so both managed wrappers stay
        /// reachable until the call returns. Any lifetime for the image beyond this call is not
        /// handled here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void SetImage(NativeBinding binding, HandleRef handle, HandleRef image)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.SetImage(handle, image);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.SetImage(handle, image);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same shape as SetOutputName: a void forward of a managed string, with no null check.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void SetInputName(NativeBinding binding, HandleRef handle, string name)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.SetInputName(handle, name);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.SetInputName(handle, name);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Forwards mode as given. Enums accept unnamed values, so a value cast from an arbitrary
        /// integer reaches the native side without validation.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void SetPageSegMode(NativeBinding binding, HandleRef handle, SegmentationMode mode)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.SetPageSegMode(handle, mode);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.SetPageSegMode(handle, mode);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The four ints go across in the order left, top, width and height. Because they share one
        /// type, swapped arguments compile and are not detected. This shape differs from
        /// PageIteratorBoundingBox, whose outputs are named right and bottom rather than width and
        /// height.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void SetRectangle(NativeBinding binding, HandleRef handle, int left, int top, int width, int height)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.SetRectangle(handle, left, top, width, height);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.SetRectangle(handle, left, top, width, height);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same pointer-valued form as SetDebugVariable. The int result is returned without being
        /// read here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int SetVariable(NativeBinding binding, HandleRef handle, string name, IntPtr value)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.SetVariable(handle, name, value);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.SetVariable(handle, name, value);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Takes a plain IntPtr instead of a HandleRef, so the call keeps no managed object alive.
        /// The pointer is passed by value, so the caller's copy still holds the same value
        /// afterwards.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void DeleteBlockList(NativeBinding binding, IntPtr pointer)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.DeleteBlockList(pointer);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.DeleteBlockList(pointer);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Like DeleteBlockList, it takes the pointer by value, so nothing here zeroes the caller's
        /// copy. Nothing here stops the same value from being passed to it twice.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void DeleteText(NativeBinding binding, IntPtr pointer)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.DeleteText(pointer);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.DeleteText(pointer);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Another raw-pointer form. DeleteText also takes an untyped IntPtr and nothing
        /// distinguishes the two, so the caller alone decides which pointers belong with this
        /// method.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void DeleteTextArray(NativeBinding binding, IntPtr pointer)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.DeleteTextArray(pointer);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.DeleteTextArray(pointer);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Needs no engine handle and returns a managed string whose marshalling the callee's
        /// declaration sets. Nothing in this method requires Create to have run first.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static string GetVersion(NativeBinding binding)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetVersion();
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetVersion();
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Fills four coordinates through out parameters in the order x1, y1, x2 and y2, and
        /// returns the callee's int. level is forwarded without a range check.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int PageIteratorBaseline(NativeBinding binding, HandleRef handle, IteratorLevel level, out int x1, out int y1, out int x2, out int y2)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorBaseline(handle, level, out x1, out y1, out x2, out y2);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorBaseline(handle, level, out x1, out y1, out x2, out y2);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A void call on an iterator handle. Nothing links the handle to the binding passed with
        /// it, so the caller must keep the two matched.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void PageIteratorBegin(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.PageIteratorBegin(handle);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.PageIteratorBegin(handle);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the callee's DynamicTesseract.PolyBlockType result exactly as it receives it,
        /// with no check on the value.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static DynamicTesseract.PolyBlockType PageIteratorBlockType(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorBlockType(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorBlockType(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Outputs left, top, right and bottom in that order, unlike the left, top, width and
        /// height that SetRectangle takes. No conversion between the two forms happens here, and
        /// the int result is returned as the callee gives it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int PageIteratorBoundingBox(NativeBinding binding, HandleRef handle, IteratorLevel level, out int left, out int top, out int right, out int bottom)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorBoundingBox(handle, level, out left, out top, out right, out bottom);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorBoundingBox(handle, level, out left, out top, out right, out bottom);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns whatever raw pointer the callee produces for the iterator passed in. The result
        /// is not wrapped or tracked, and a zero value is not checked.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr PageIteratorCopy(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorCopy(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorCopy(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Void, with the early-return shape. The HandleRef's wrapper stays reachable until the
        /// call ends, but this method does not alter the handle value inside it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void PageIteratorDelete(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.PageIteratorDelete(handle);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.PageIteratorDelete(handle);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Forwards the iterator and level and returns an image pointer unconverted. Unlike
        /// PageIteratorGetImage, it takes no padding or source image and gives no offset outputs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr PageIteratorGetBinaryImage(NativeBinding binding, HandleRef handle, IteratorLevel level)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorGetBinaryImage(handle, level);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorGetBinaryImage(handle, level);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Besides the iterator, takes padding and a second HandleRef for an image. It yields left
        /// and top through out parameters along with the returned pointer. padding is passed as any
        /// int, negative values included, without a check.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr PageIteratorGetImage(NativeBinding binding, HandleRef handle, IteratorLevel level, int padding, HandleRef originalImage, out int left, out int top)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorGetImage(handle, level, padding, originalImage, out left, out top);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorGetImage(handle, level, padding, originalImage, out left, out top);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns an int rather than a bool, so the caller decides how to read it as true or
        /// false. level is forwarded without a check.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int PageIteratorIsAtBeginningOf(NativeBinding binding, HandleRef handle, IteratorLevel level)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorIsAtBeginningOf(handle, level);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorIsAtBeginningOf(handle, level);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Takes two IteratorLevel values, level and element, passed in that order. Both share a
        /// type, so swapping them compiles and is not detected here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int PageIteratorIsAtFinalElement(NativeBinding binding, HandleRef handle, IteratorLevel level, IteratorLevel element)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorIsAtFinalElement(handle, level, element);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorIsAtFinalElement(handle, level, element);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the chosen binding's int for the given iterator and level. Nothing here counts
        /// calls or stops a loop, so a loop built on this method ends only on what the native side
        /// returns.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int PageIteratorNext(NativeBinding binding, HandleRef handle, IteratorLevel level)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PageIteratorNext(handle, level);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PageIteratorNext(handle, level);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A void method that hands four results back through out parameters: three of custom types
        /// and a float deskewAngle. Each comes straight from the callee with no check on its value.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void PageIteratorOrientation(NativeBinding binding, HandleRef handle, out PageOrientation orientation, out TextDirection direction, out LineOrder order, out float deskewAngle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.PageIteratorOrientation(handle, out orientation, out direction, out order, out deskewAngle);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.PageIteratorOrientation(handle, out orientation, out direction, out order, out deskewAngle);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The counterpart of PageIteratorCopy for the handle given here. It returns the callee's
        /// raw pointer without wrapping it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ResultIteratorCopy(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorCopy(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorCopy(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A void forward with the same early returns. It and PageIteratorDelete both take a
        /// HandleRef, so the compiler cannot tell which kind of iterator is passed to which.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void ResultIteratorDelete(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.ResultIteratorDelete(handle);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.ResultIteratorDelete(handle);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a float straight from the chosen binding, with no rounding or clamping. level is
        /// forwarded without a check.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static float ResultIteratorGetConfidence(NativeBinding binding, HandleRef handle, IteratorLevel level)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorGetConfidence(handle, level);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorGetConfidence(handle, level);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Eight out values, six bools and two ints, are all filled by the callee in the order
        /// listed, and the method also returns a raw pointer. That pointer is not converted to a
        /// string here, so reading it is left to the caller.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ResultIteratorWordFontAttributes(NativeBinding binding, HandleRef handle, out bool isBold, out bool isItalic, out bool isUnderlined, out bool isMonospace, out bool isSerif, out bool isSmallCaps, out int pointSize, out int fontId)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorWordFontAttributes(handle, out isBold, out isItalic, out isUnderlined, out isMonospace, out isSerif, out isSmallCaps, out pointSize, out fontId);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorWordFontAttributes(handle, out isBold, out isItalic, out isUnderlined, out isMonospace, out isSerif, out isSmallCaps, out pointSize, out fontId);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a bool directly, unlike the int-returning iterator queries. Any conversion from
        /// a native integer therefore lives in the callee's declaration.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static bool ResultIteratorWordIsFromDictionary(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorWordIsFromDictionary(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorWordIsFromDictionary(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same bool-returning form as ResultIteratorWordIsFromDictionary. It differs only in the
        /// native function it reaches.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static bool ResultIteratorWordIsNumeric(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorWordIsNumeric(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorWordIsNumeric(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a raw IntPtr rather than a string, unlike GetInitLanguages. Decoding and any
        /// handling of a zero pointer stay with the caller.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ResultIteratorWordRecognitionLanguage(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorWordRecognitionLanguage(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorWordRecognitionLanguage(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The first of three bool-returning symbol queries that take only the iterator handle and
        /// forward it unchanged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static bool ResultIteratorSymbolIsSuperscript(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorSymbolIsSuperscript(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorSymbolIsSuperscript(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same form as ResultIteratorSymbolIsSuperscript, but it reaches a different native
        /// function.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static bool ResultIteratorSymbolIsSubscript(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorSymbolIsSubscript(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorSymbolIsSubscript(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The last of the three symbol queries, with the identical switch shape.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static bool ResultIteratorSymbolIsDropcap(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorSymbolIsDropcap(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorSymbolIsDropcap(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a raw pointer obtained from a result-iterator handle, without wrapping it in a
        /// HandleRef. The result iterator passed in is kept reachable only until this call returns.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ResultIteratorGetPageIterator(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorGetPageIterator(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorGetPageIterator(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Like GetUtf8Text, but with a level argument. The text pointer comes back unconverted and
        /// this method frees nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ResultIteratorGetUtf8Text(NativeBinding binding, HandleRef handle, IteratorLevel level)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorGetUtf8Text(handle, level);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorGetUtf8Text(handle, level);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the callee's raw pointer unwrapped and unchecked for zero.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ResultIteratorGetChoiceIterator(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ResultIteratorGetChoiceIterator(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ResultIteratorGetChoiceIterator(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A void forward that takes a HandleRef. The caller's HandleRef still holds the same
        /// handle value after the call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void ChoiceIteratorDelete(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.ChoiceIteratorDelete(handle);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.ChoiceIteratorDelete(handle);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns an int rather than a bool from the chosen binding. Unlike PageIteratorNext, it
        /// takes no level.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int ChoiceIteratorNext(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ChoiceIteratorNext(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ChoiceIteratorNext(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns text as a raw IntPtr, the same form as ResultIteratorGetUtf8Text but without a
        /// level argument.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ChoiceIteratorGetUtf8Text(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ChoiceIteratorGetUtf8Text(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ChoiceIteratorGetUtf8Text(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a float unchanged. Unlike ResultIteratorGetConfidence, it takes no level.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static float ChoiceIteratorGetConfidence(NativeBinding binding, HandleRef handle)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ChoiceIteratorGetConfidence(handle);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ChoiceIteratorGetConfidence(handle);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Passes the file name on with no path check and returns the callee's int status as it is.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int PrintVariablesToFile(NativeBinding binding, HandleRef handle, string fileName)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.PrintVariablesToFile(handle, fileName);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.PrintVariablesToFile(handle, fileName);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Needs no engine handle, only the binding and a file name. The image pointer returned is
        /// raw and unchecked, so a zero result does not raise an exception.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ReadImage(NativeBinding binding, string fileName)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ReadImage(fileName);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ReadImage(fileName);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same inputs as ReadImage but reaches a different native function. The result is again a
        /// raw IntPtr.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ReadImageArray(NativeBinding binding, string fileName)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ReadImageArray(fileName);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ReadImageArray(fileName);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// format is a plain int forwarded without a check. The native side, not this class, gives
        /// it meaning.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ReadImageWithFormat(NativeBinding binding, string fileName, int format)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ReadImageWithFormat(fileName, format);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ReadImageWithFormat(fileName, format);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// options is a raw pointer and flags a plain int, and both are passed unchanged after the
        /// file name. The caller arranges the memory behind options.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ReadImageWithOptions(NativeBinding binding, string fileName, IntPtr options, int flags)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ReadImageWithOptions(fileName, options, flags);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ReadImageWithOptions(fileName, options, flags);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Takes only a file name, like ReadImage, and returns the callee's pointer without
        /// interpreting it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr ReadImageHeader(NativeBinding binding, string fileName)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.ReadImageHeader(fileName);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.ReadImageHeader(fileName);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Also takes just a file name and returns a raw pointer. As with the other file-based
        /// methods, a bad path shows up only through what the native call returns or throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr OpenImage(NativeBinding binding, string fileName)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.OpenImage(fileName);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.OpenImage(fileName);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Takes the image as a HandleRef, so its wrapper stays reachable through the call. The
        /// handle value inside is left unchanged, and nothing here prevents a second call with the
        /// same value.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void DestroyImage(NativeBinding binding, HandleRef image)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.DestroyImage(image);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.DestroyImage(image);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Two HandleRef arguments, target then source, forwarded in that order. Both have the same
        /// type, so reversing them compiles and goes undetected.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static void AttachImage(NativeBinding binding, HandleRef target, HandleRef source)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    PrimaryNativeApi.AttachImage(target, source);
                    return;
                case NativeBinding.Secondary:
                    SecondaryNativeApi.AttachImage(target, source);
                    return;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the raw pointer that the callee produces from the given image handle, without
        /// wrapping or tracking it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr CloneImage(NativeBinding binding, HandleRef image)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.CloneImage(image);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.CloneImage(image);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// data is a raw IntPtr whose memory the caller arranges. The int status is returned
        /// without being read.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int SetImageData(NativeBinding binding, HandleRef image, IntPtr data)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.SetImageData(image, data);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.SetImageData(image, data);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Forwards first and second in that order and returns the callee's int as it is. The
        /// native function decides how that number encodes the comparison.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int CompareImages(NativeBinding binding, HandleRef first, HandleRef second)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.CompareImages(first, second);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.CompareImages(first, second);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the callee's int unchanged, with no check that the image handle is nonzero.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int GetImageDepth(NativeBinding binding, HandleRef image)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetImageDepth(image);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetImageDepth(image);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a raw pointer obtained through the image handle. HandleRef keeps the wrapper
        /// reachable only during the call, so the caller must arrange any longer lifetime for the
        /// image wrapper.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetImageData(NativeBinding binding, HandleRef image)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetImageData(image);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetImageData(image);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Another raw-pointer getter on an image handle. A zero result is returned as it is rather
        /// than raising an exception.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static IntPtr GetImageColormap(NativeBinding binding, HandleRef image)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetImageColormap(image);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetImageColormap(image);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// An int getter on an image handle. Like every method here, it ends in a default branch
        /// that throws NotImplementedException for an unlisted binding.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        internal static int GetImageWidth(NativeBinding binding, HandleRef image)
        {
            switch (binding)
            {
                case NativeBinding.Primary:
                    return PrimaryNativeApi.GetImageWidth(image);
                case NativeBinding.Secondary:
                    return SecondaryNativeApi.GetImageWidth(image);
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
