/*
 * Forwards calls to exports of a native library. Initialize stores the NativeLibrary, and every
 * other method looks up a named export through LoadFunction as one of the nested delegate types
 * and invokes it with its arguments unchanged. Initialize must run before any other call, since
 * all of them dereference the stored library. The image entries return an int and hand back a
 * native pointer through an out parameter, while the rest cover buffer release, version queries,
 * configuration and a log callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using EvtaLiaware.Deployment;
using Native.OpenCv;

namespace Iron.Ocr.Extensions
{
    internal static class OpenCvNativeMethods
    {
        /// <summary>
        /// This field is shared process-wide, so a later Initialize call replaces the library for
        /// every subsequent call.
        /// </summary>
        private static NativeLibrary library;

        public static void Initialize(NativeLibrary nativeLibrary)
        {
            if (nativeLibrary == null)
            {
                // A null library is rejected here, so the failure shows at setup rather than
                // inside a later export lookup.
                throw new ArgumentNullException(rdlfrj.ifhtly(6677), rdlfrj.ifhtly(6681));
            }

            library = nativeLibrary;
        }

        /// <summary>
        /// The image arrives as a raw pointer plus its dimensions, stride and channel count, and
        /// the native side reads memory through that pointer, so the buffer must stay valid and
        /// pinned for the whole call.
        /// </summary>
        public static int Process(IntPtr image, uint width, uint height, uint stride, uint channels,
                                  int first, int second, int third, out IntPtr result)
        {
            // The export is resolved by name on every call, and Process and ProcessAlternate share
            // the ImageTransform signature, differing only in which export they bind.
            return library.LoadFunction<NativeDelegates.ImageTransform>(rdlfrj.ifhtly(6867))
                          .Invoke(image, width, height, stride, channels, first, second,
                                  third, out result);
        }

        public static int ProcessWithParameters(IntPtr image, uint width, uint height, uint stride, uint channels,
                                                int first, int second, double factor, int third, int fourth,
                                                int fifth, int sixth, string options, out IntPtr result)
        {
            // This binds through ParameterizedImageOperation, while ProcessAlternateWithParameters
            // uses ParameterizedImageTransform, which has an identical parameter list.
            return library.LoadFunction<NativeDelegates.ParameterizedImageOperation>(rdlfrj.ifhtly(6844))
                          .Invoke(image, width, height, stride, channels, first, second,
                                  factor, third, fourth, fifth, sixth, options, out result);
        }

        public static int ProcessAlternate(IntPtr image, uint width, uint height, uint stride, uint channels,
                                           int first, int second, int third, out IntPtr result)
        {
            return library.LoadFunction<NativeDelegates.ImageTransform>(rdlfrj.ifhtly(7030))
                          .Invoke(image, width, height, stride, channels, first, second,
                                  third, out result);
        }

        public static int ProcessAlternateWithParameters(IntPtr image, uint width, uint height, uint stride, uint channels,
                                                         int first, int second, double factor, int third, int fourth,
                                                         int fifth, int sixth, string options, out IntPtr result)
        {
            return library.LoadFunction<NativeDelegates.ParameterizedImageTransform>(rdlfrj.ifhtly(6983))
                          .Invoke(image, width, height, stride, channels, first, second,
                                  factor, third, fourth, fifth, sixth, options, out result);
        }

        /// <summary>
        /// Passes a native pointer and a length back to the library, and which pointers are
        /// accepted is decided on the native side.
        /// </summary>
        public static void FreeBuffer(IntPtr buffer, int length)
        {
            library.LoadFunction<NativeDelegates.FreeBufferFunction>(rdlfrj.ifhtly(6931)).Invoke(buffer, length);
        }

        public static void GetVersion(StringBuilder version, int capacity)
        {
            // The caller allocates version with room for at least capacity characters, and the
            // export writes ANSI text that marshaling copies back into the StringBuilder.
            library.LoadFunction<NativeDelegates.VersionStringFunction>(rdlfrj.ifhtly(6924)).Invoke(version, capacity);
        }

        public static void GetVersionParts(ref int major, ref int minor, ref int patch, ref int build)
        {
            // The four values travel by reference, so the export writes its results into the
            // caller's variables.
            library.LoadFunction<NativeDelegates.VersionPartsFunction>(rdlfrj.ifhtly(7161))
                .Invoke(ref major, ref minor, ref patch, ref build);
        }

        public static int Configure(string settings)
        {
            return library.LoadFunction<NativeDelegates.ConfigureFunction>(rdlfrj.ifhtly(7118)).Invoke(settings);
        }

        public static int SetLogCallback(InteropLogEvent callback)
        {
            // The delegate is marshaled to a native function pointer, so the caller must keep the
            // delegate object referenced for as long as the library may call it, or the garbage
            // collector can reclaim it while it is still registered.
            return library.LoadFunction<NativeDelegates.LogCallbackFunction>(rdlfrj.ifhtly(6257)).Invoke(callback);
        }

#pragma warning disable 1591


        internal class NativeDelegates
        {
#pragma warning disable 1591


            /// <summary>
            /// The Cdecl convention on each delegate must match the convention of its export,
            /// otherwise the stack is left unbalanced after the call.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ImageOperation(IntPtr image, uint width, uint height, uint stride, uint channels,
                                                 int first, int second, int third, out IntPtr result);

            /// <summary>
            /// The options string goes through the Native.StringMarshaler custom marshaler instead
            /// of default string marshaling.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ParameterizedImageOperation(IntPtr image, uint width, uint height, uint stride, uint channels,
                                                              int first, int second, double factor, int third, int fourth, int fifth,
                                                              int sixth,
                                                              [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "Native.StringMarshaler")]
                                                              string options, out IntPtr result);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ImageTransform(IntPtr image, uint width, uint height, uint stride, uint channels,
                                                 int first, int second, int third, out IntPtr result);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ParameterizedImageTransform(IntPtr image, uint width, uint height, uint stride, uint channels,
                                                              int first, int second, double factor, int third, int fourth, int fifth,
                                                              int sixth,
                                                              [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "Native.StringMarshaler")]
                                                              string options, out IntPtr result);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate void FreeBufferFunction(IntPtr buffer, int length);

            /// <summary>
            /// CharSet.Ansi makes the StringBuilder marshal as a single-byte character buffer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate void VersionStringFunction(StringBuilder version, int capacity);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int VersionPartsFunction(ref int major, ref int minor, ref int patch, ref int build);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int ConfigureFunction([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "Native.StringMarshaler")]
                                                    string settings);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int LogCallbackFunction(InteropLogEvent callback);

#pragma warning restore 1591
        }

#pragma warning restore 1591
    }
}
