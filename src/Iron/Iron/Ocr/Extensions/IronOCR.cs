/*
 * Provides internal support code for an OCR component: plain exception chains, enum bridging
 * between public and native Tesseract types, and a static facade that calls into a native
 * recognition library. NativeOcrApi needs SetLibrary to run first; until then its static field is
 * null, and every wrapper fails with NullReferenceException when it calls LoadFunction.
 * ConcurrencyCounter is thread-safe and tracks running, total and peak entries. ConcurrencyContext
 * gives each asynchronous flow its own counter. NativeOutputSuppressor uses libc descriptor calls
 * to send the process's standard output and error to a file opened in its constructor, keeping
 * copies of the originals.
 */
using Iron.Ocr.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using DynamicTesseract;
using EvtaLiaware.Deployment;
using Native;
using Native.OcrInternals;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Exposes a sequence of vjrtgn items through a settable source. Each enumeration reads Source
    /// at the moment GetEnumerator is called, so replacing Source affects later enumerations but
    /// not ones already running.
    /// </summary>
    internal class EnumerableWrapper : IEnumerable<vjrtgn>, IEnumerable
    {
        /// <summary>
        /// Backing field for Source. The attribute hides it in the debugger so the value shows only
        /// once, under the property. It can be null, because neither the constructor nor the setter
        /// checks it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<vjrtgn> source;
        internal IEnumerable<vjrtgn> Source
        {
            get => source;
            set => source = value;
        }
        /// <summary>
        /// Stores the sequence as given without copying it, so changes to a mutable source
        /// collection show up when it is enumerated.
        /// </summary>
        internal EnumerableWrapper(IEnumerable<vjrtgn> items)
        {
            Source = items;
        }
        /// <summary>
        /// Hands out the source's own enumerator. A null Source throws NullReferenceException here
        /// rather than yielding an empty sequence.
        /// </summary>
        public IEnumerator<vjrtgn> GetEnumerator()
        {
            return Source.GetEnumerator();
        }
        /// <summary>
        /// Non-generic path for foreach over IEnumerable; it forwards to the generic method so both
        /// paths behave the same.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
    internal static class ExceptionExtensions
    {
        /// <summary>
        /// Rebuilds the chain as plain Exception objects and keeps only each Message. Types, stack
        /// traces and Data are dropped. It recurses once per level, so a chain of three exceptions
        /// gives three new objects. Null input returns null, which also ends the recursion. For an
        /// AggregateException, InnerException is only its first inner exception, so any others are
        /// lost.
        /// </summary>
        public static Exception ToSimpleException(this Exception exception)
        {
            if (exception == null) return null;
            else
                return new Exception(exception.Message, ToSimpleException(exception.InnerException));
        }
    }
    internal static class TesseractEnumConverter
    {
        /// <summary>
        /// Converts by numeric value through int, so the public and native enums must keep matching
        /// numbers. A value with no native counterpart passes through as an undefined enum value,
        /// because enum casts do not validate.
        /// </summary>
        internal static TesseractVersion ToNativeVersion(IronOcr.TesseractVersion version)
        {
            return (TesseractVersion)(int)version;
        }
        /// <summary>
        /// Same numeric mapping as ToNativeVersion, applied to page segmentation modes. An
        /// unmatched number is not rejected.
        /// </summary>
        internal static PageSegMode ToNativePageSegMode(IronOcr.TesseractPageSegmentationMode mode)
        {
            return (PageSegMode)(int)mode;
        }
    }
    /// <summary>
    /// Each of the three factory subclasses overrides the same two string members. They differ only
    /// in the indexes passed to vjruao.xybvff.
    /// </summary>
    internal class VersionFactoryA : BaseVersionFactory
    {
        public override string yooepi() => vjruao.xybvff(20147);
        public override string yooepj() => vjruao.xybvff(20179);
    }
    internal class VersionFactoryB : BaseVersionFactory
    {
        public override string yooepi() => vjruao.xybvff(20172);
        public override string yooepj() => vjruao.xybvff(20201);
    }
    internal class VersionFactoryC : BaseVersionFactory
    {
        public override string yooepi() => vjruao.xybvff(20199);
        public override string yooepj() => vjruao.xybvff(20253);
    }
    /// <summary>
    /// Provides the three standard Exception constructors and nothing else, so callers can tell
    /// native engine failures apart from other exceptions by their type.
    /// </summary>
    internal class OcrEngineException : Exception
    {
        public OcrEngineException()
        {
        }
        public OcrEngineException(string message) : base(message)
        {
        }
        public OcrEngineException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    internal static class NativeOcrApi
    {
        /// <summary>
        /// Shared by every wrapper below for the whole process. Calling SetLibrary again replaces
        /// it for all later calls.
        /// </summary>
        private static NativeLibrary library;
        /// <summary>
        /// Rejects null with ArgumentNullException before assigning, so a failed call leaves the
        /// previously set library in place.
        /// </summary>
        public static void SetLibrary(NativeLibrary nativeLibrary)
        {
            if (nativeLibrary == null)
                throw new ArgumentNullException(vjruao.xybvff(20247), vjruao.xybvff(20227));
            library = nativeLibrary;
        }
        /// <summary>
        /// Each wrapper resolves its export through library.LoadFunction at every call and invokes
        /// the delegate at once. Arguments pass straight through in order, and the native int
        /// result is returned unchanged. The out pointers and lengths come from the native side.
        /// </summary>
        public static int RecognizeImage(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, string text1, string text2, string text3, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2)
            => library.LoadFunction<Functions.RecognizeImageFunction>(vjruao.xybvff(20291))(engine, data1, length1, data2, length2, data3, length3, text1, text2, text3, option1, option2, out output1, out output2, out outputLength1, out output3, out output4, out outputLength2);
        /// <summary>
        /// Same as RecognizeImage, with a fourth pointer and length pair inserted before the
        /// strings. It has its own delegate type because the parameter list differs.
        /// </summary>
        public static int RecognizeImageWithRegions(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, nint data4, int length4, string text1, string text2, string text3, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2)
            => library.LoadFunction<Functions.RecognizeImageWithRegionsFunction>(vjruao.xybvff(20350))(engine, data1, length1, data2, length2, data3, length3, data4, length4, text1, text2, text3, option1, option2, out output1, out output2, out outputLength1, out output3, out output4, out outputLength2);
        public static int RecognizeData(nint engine, nint data, int length, string text1, string text2, string text3, string text4, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2)
            => library.LoadFunction<Functions.RecognizeDataFunction>(vjruao.xybvff(20334))(engine, data, length, text1, text2, text3, text4, option1, option2, out output1, out output2, out outputLength1, out output3, out output4, out outputLength2);
        /// <summary>
        /// Shares RecognizeData's exact signature but uses a separate delegate type and a different
        /// export index.
        /// </summary>
        public static int RecognizeDataAlternate(nint engine, nint data, int length, string text1, string text2, string text3, string text4, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2)
            => library.LoadFunction<Functions.RecognizeDataAlternateFunction>(vjruao.xybvff(20369))(engine, data, length, text1, text2, text3, text4, option1, option2, out output1, out output2, out outputLength1, out output3, out output4, out outputLength2);
        /// <summary>
        /// Takes one string, which the delegate marshals through StringMarshaler, and returns a
        /// single output pointer.
        /// </summary>
        public static int ProcessDataWithSetting(nint engine, nint data, int length, string text, int option1, int option2, out nint output)
            => library.LoadFunction<Functions.ProcessDataWithSettingFunction>(vjruao.xybvff(20356))(engine, data, length, text, option1, option2, out output);
        public static int ProcessData(nint engine, nint data, int length, out nint output)
            => library.LoadFunction<Functions.ProcessDataFunction>(vjruao.xybvff(20443))(engine, data, length, out output);
        /// <summary>
        /// Takes an image pointer, four unsigned values and three options, and writes one output
        /// pointer.
        /// </summary>
        public static int TransformImage(nint image, uint value1, uint value2, uint value3, uint value4, int option1, int option2, int option3, out nint output)
            => library.LoadFunction<Functions.TransformImageFunction>(vjruao.xybvff(20419))(image, value1, value2, value3, value4, option1, option2, option3, out output);
        /// <summary>
        /// Reuses TransformImageFunction because the signature is identical. Only the export index
        /// passed to xybvff differs from TransformImage.
        /// </summary>
        public static int TransformImageAlternate(nint image, uint value1, uint value2, uint value3, uint value4, int option1, int option2, int option3, out nint output)
            => library.LoadFunction<Functions.TransformImageFunction>(vjruao.xybvff(20466))(image, value1, value2, value3, value4, option1, option2, option3, out output);
        public static int ReadOutput(nint engine, nint data, out nint output, out int outputLength)
            => library.LoadFunction<Functions.ReadOutputFunction>(vjruao.xybvff(20450))(engine, data, out output, out outputLength);
        /// <summary>
        /// Takes six pointer and length pairs and two strings. It returns two output groups, each
        /// made of two pointers and a length.
        /// </summary>
        public static int RecognizeMultiple(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, nint data4, int length4, nint data5, int length5, nint data6, int length6, string text1, string text2, int option, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2)
            => library.LoadFunction<Functions.RecognizeMultipleFunction>(vjruao.xybvff(19465))(engine, data1, length1, data2, length2, data3, length3, data4, length4, data5, length5, data6, length6, text1, text2, option, out output1, out output2, out outputLength1, out output3, out output4, out outputLength2);
        public static int AnalyzeData(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, out nint output1, out nint output2, out int value1, out int value2, out nint output3, out nint output4, out nint output5)
            => library.LoadFunction<Functions.AnalyzeDataFunction>(vjruao.xybvff(19498))(engine, data1, length1, data2, length2, data3, length3, out output1, out output2, out value1, out value2, out output3, out output4, out output5);
        /// <summary>
        /// Returns void, and the delegate returns no status, so this call gives no result to check.
        /// </summary>
        public static void ReleaseBuffer(nint buffer, int length)
            => library.LoadFunction<Functions.ReleaseBufferFunction>(vjruao.xybvff(19539))(buffer, length);
        /// <summary>
        /// The builder is marshaled as an ANSI buffer sized from its capacity. Pass a capacity no
        /// larger than builder.Capacity so the native writer stays inside that buffer.
        /// </summary>
        public static void ReadVersionText(StringBuilder builder, int capacity)
            => library.LoadFunction<Functions.ReadVersionTextFunction>(vjruao.xybvff(19523))(builder, capacity);
        /// <summary>
        /// The four values are passed by reference so the native side can fill them. The delegate's
        /// int result is not returned, because this wrapper is void.
        /// </summary>
        public static void ReadVersionNumbers(ref int major, ref int minor, ref int build, ref int revision)
            => library.LoadFunction<Functions.ReadVersionNumbersFunction>(vjruao.xybvff(19583))(ref major, ref minor, ref build, ref revision);
        public static int ApplySetting(string value)
            => library.LoadFunction<Functions.ApplySettingFunction>(vjruao.xybvff(19555))(value);
        /// <summary>
        /// The native side keeps the function pointer made from this delegate. The caller must keep
        /// the delegate referenced while native code may invoke it, or the garbage collector can
        /// reclaim it.
        /// </summary>
        public static int RegisterLogCallback(InteropLogEvent callback)
            => library.LoadFunction<Functions.RegisterLogCallbackFunction>(vjruao.xybvff(19613))(callback);
        /// <summary>
        /// Delegate shapes for the native exports. All use the Cdecl convention, and string
        /// parameters go through StringMarshaler rather than default marshaling.
        /// </summary>
        internal class Functions
        {
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RecognizeImageFunction(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text1, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text3, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RecognizeImageWithRegionsFunction(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, nint data4, int length4, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text1, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text3, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RecognizeDataFunction(nint engine, nint data, int length, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text1, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text3, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text4, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RecognizeDataAlternateFunction(nint engine, nint data, int length, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text1, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text3, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text4, int option1, int option2, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ProcessDataWithSettingFunction(nint engine, nint data, int length, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text, int option1, int option2, out nint output);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ProcessDataFunction(nint engine, nint data, int length, out nint output);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ImageTransformFunction(nint image, uint value1, uint value2, uint value3, uint value4, int option1, int option2, int option3, out nint output);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int TransformImageFunction(nint image, uint value1, uint value2, uint value3, uint value4, int option1, int option2, int option3, out nint output);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ReadOutputFunction(nint engine, nint data, out nint output, out int outputLength);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RecognizeMultipleFunction(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, nint data4, int length4, nint data5, int length5, nint data6, int length6, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text1, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string text2, int option, out nint output1, out nint output2, out int outputLength1, out nint output3, out nint output4, out int outputLength2);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int AnalyzeDataFunction(nint engine, nint data1, int length1, nint data2, int length2, nint data3, int length3, out nint output1, out nint output2, out int value1, out int value2, out nint output3, out nint output4, out nint output5);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate void ReleaseBufferFunction(nint buffer, int length);
            /// <summary>
            /// CharSet.Ansi controls how the StringBuilder buffer is converted back into managed
            /// text.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate void ReadVersionTextFunction(StringBuilder builder, int capacity);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ReadVersionNumbersFunction(ref int major, ref int minor, ref int build, ref int revision);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int ApplySettingFunction([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string value);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RegisterLogCallbackFunction(InteropLogEvent callback);
        }
    }
    /// <summary>
    /// Counts entries with Interlocked operations so several threads can share one instance. Total
    /// and Peak only grow. Current rises in Enter and falls in Exit, so the calls must be paired or
    /// Current drifts.
    /// </summary>
    internal sealed class ConcurrencyCounter
    {
        private int totalCount;
        private int currentCount;
        private int peakCount;
        /// <summary>
        /// Volatile reads give each getter the latest value written by other threads without taking
        /// a lock.
        /// </summary>
        public int Total => Volatile.Read(ref totalCount);
        public int Current => Volatile.Read(ref currentCount);
        public int Peak => Volatile.Read(ref peakCount);
        internal void Enter()
        {
            Interlocked.Increment(ref totalCount);
            // Uses the value returned by Increment rather than re-reading currentCount, so the
            // peak check sees this caller's own count.
            var num = Interlocked.Increment(ref currentCount);
            int value;
            // Compare-and-swap loop that raises peakCount only upward. Example: num is 3 and peak
            // is 2, so the exchange stores 3 and returns 2, which ends the loop. If another thread
            // has set peak to 4 first, the re-read gives 4, 3 > 4 is false, and the loop stops
            // without writing.
            while (num > (value = Volatile.Read(ref peakCount)) &&
                   Interlocked.CompareExchange(ref peakCount, num, value) != value)
            {
            }
        }
        /// <summary>
        /// Only decrements. Peak and Total keep their values after the current count falls.
        /// </summary>
        internal void Exit()
        {
            Interlocked.Decrement(ref currentCount);
        }
    }
    /// <summary>
    /// Holds a counter per asynchronous flow. A value set here flows into continuations and tasks
    /// started afterward. Setting it inside a child flow does not change the parent's value.
    /// </summary>
    internal static class ConcurrencyContext
    {
        /// <summary>
        /// Starts as null in every flow until Current is assigned.
        /// </summary>
        private static readonly AsyncLocal<ConcurrencyCounter> current = new AsyncLocal<ConcurrencyCounter>();
        internal static ConcurrencyCounter Current
        {
            get => current.Value;
            set => current.Value = value;
        }
    }
    internal partial class NativeOutputSuppressor : IDisposable
    {
        private readonly bool isRedirected;
        private readonly int savedStandardOutput;
        private readonly int savedStandardError;
        private readonly int nullDevice;
        private readonly string operationName;
        private bool disposed;
        private const int StandardOutput = 1;
        private const int OpenWriteOnly = 1;
        private const int StandardError = 2;
        [DllImport("libc", EntryPoint = "dup")]
        private static extern int Dup(int fileDescriptor);
        [DllImport("libc", EntryPoint = "dup2")]
        private static extern int Dup2(int fileDescriptor, int targetDescriptor);
        [DllImport("libc", EntryPoint = "open")]
        private static extern int Open(string path, int flags);
        [DllImport("libc", EntryPoint = "close")]
        private static extern int Close(int fileDescriptor);
        /// <summary>
        /// Name defaults to "Unknown" and is only stored. The descriptor fields keep their default
        /// of 0 when the early-return path is taken.
        /// </summary>
        public NativeOutputSuppressor(string name = "Unknown")
        {
            // Starts the disposed flag from the comparison of vjruap.xybvfi(0) with zero.
            disposed = vjruap.xybvfi(0) != 0;
            operationName = name;
            // If the value from vjrthu.ybkskp differs from vjruap.xybvfi(1), the constructor
            // returns before any libc call. isRedirected is then set from the comparison of
            // vjruap.xybvfi(0) with zero.
            if ((int)vjrthu.ybkskp() != vjruap.xybvfi(1))
            {
                isRedirected = vjruap.xybvfi(0) != 0;
                return;
            }
            try
            {
                // dup returns a new descriptor for the same open file. This keeps the current
                // output and error streams reachable after they are overwritten below.
                savedStandardOutput = Dup(vjruap.xybvfi(1));
                savedStandardError = Dup(vjruap.xybvfi(4));
                // Opens the path from vjruao.xybvff(16987) with the given flags. The resulting
                // descriptor becomes the target for both redirects.
                nullDevice = Open(vjruao.xybvff(16987), vjruap.xybvfi(1));
                // dup2 closes the target descriptor and makes it refer to the opened file. From
                // then on, native writes to that descriptor go to the file instead of the original
                // stream.
                Dup2(nullDevice, vjruap.xybvfi(1));
                Dup2(nullDevice, vjruap.xybvfi(4));
                isRedirected = vjruap.xybvfi(1) != 0;
            }
            catch
            {
                // Reached when the interop layer throws, for example when libc or one of its entry
                // points cannot be loaded. The POSIX calls themselves report failure through -1
                // return values, not exceptions.
                isRedirected = false;
            }
        }
    }
}
