/*
 * Forwards managed calls to exports of a native image-processing library kept in one static
 * NativeLibrary. Initialize stores the library. Each wrapper then calls LoadFunction with an
 * export name from ueuctb.gpdtli, typed by a matching Cdecl delegate in Delegates, and passes its
 * arguments through unchanged. It returns the native int status where the wrapper has a return
 * value. The image wrappers hand native output back through an out handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using EvtaLiaware.Deployment;
using Native.OpenCv;

namespace Iron.Ocr.Extensions;

internal static class OpenCvNativeMethods
{
	/// <summary>
	/// Set only by Initialize and null until then. Every wrapper reads it without a check, so
	/// Initialize must run before any other call here.
	/// </summary>
	private static NativeLibrary nativeLibrary;

	public static void Initialize(NativeLibrary library)
	{
		// Rejecting null here makes a missing library fail at setup instead of at the first
		// wrapped call. A later Initialize replaces the library for all callers.
		if (library == null)
		{
			throw new ArgumentNullException(ueuctb.gpdtli(16835), ueuctb.gpdtli(16850));
		}
		nativeLibrary = library;
	}

	/// <summary>
	/// The image pointer and its geometry go through unchecked, so width, height, stride and
	/// channels must already describe the buffer that image points to.
	/// </summary>
	public static int ProcessImage(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, int value, out nint result)
	{
		return nativeLibrary.LoadFunction<Delegates.ImageProcessVariantDelegate>(ueuctb.gpdtli(16788))(image, width, height, stride, channels, mode, flags, value, out result);
	}

	/// <summary>
	/// The text argument is marshaled by the custom Native.StringMarshaler named on the delegate,
	/// not by default string marshaling.
	/// </summary>
	public static int ProcessImageWithOptions(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, double scale, int option1, int option2, int option3, int option4, string text, out nint result)
	{
		return nativeLibrary.LoadFunction<Delegates.ImageProcessWithOptionsDelegate>(ueuctb.gpdtli(17001))(image, width, height, stride, channels, mode, flags, scale, option1, option2, option3, option4, text, out result);
	}

	public static int ProcessImageVariant(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, int value, out nint result)
	{
		return nativeLibrary.LoadFunction<Delegates.ImageProcessVariantDelegate>(ueuctb.gpdtli(16990))(image, width, height, stride, channels, mode, flags, value, out result);
	}

	public static int ProcessImageWithOptionsVariant(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, double scale, int option1, int option2, int option3, int option4, string text, out nint result)
	{
		return nativeLibrary.LoadFunction<Delegates.ImageProcessWithOptionsVariantDelegate>(ueuctb.gpdtli(16937))(image, width, height, stride, channels, mode, flags, scale, option1, option2, option3, option4, text, out result);
	}

	public static void ReleaseResult(nint handle, int value)
	{
		nativeLibrary.LoadFunction<Delegates.ReleaseResultDelegate>(ueuctb.gpdtli(17123))(handle, value);
	}

	/// <summary>
	/// The delegate's CharSet.Ansi makes the export write ANSI text into buffer. Its capacity
	/// should be at least length so the export has room to write.
	/// </summary>
	public static void GetMessage(StringBuilder buffer, int length)
	{
		nativeLibrary.LoadFunction<Delegates.GetMessageDelegate>(ueuctb.gpdtli(17144))(buffer, length);
	}

	/// <summary>
	/// The native export fills each ref value in place. The int status that export returns is
	/// discarded here.
	/// </summary>
	public static void GetVersion(ref int major, ref int minor, ref int patch, ref int build)
	{
		nativeLibrary.LoadFunction<Delegates.GetVersionDelegate>(ueuctb.gpdtli(17111))(ref major, ref minor, ref patch, ref build);
	}

	public static int Configure(string value)
	{
		return nativeLibrary.LoadFunction<Delegates.ConfigureDelegate>(ueuctb.gpdtli(17058))(value);
	}

	/// <summary>
	/// logEvent reaches native code as a function pointer. The caller must keep it referenced for
	/// as long as native code may invoke it, or the garbage collector can reclaim it.
	/// </summary>
	public static int SetLogger(InteropLogEvent logEvent)
	{
		return nativeLibrary.LoadFunction<Delegates.SetLoggerDelegate>(ueuctb.gpdtli(17086))(logEvent);
	}

	internal class Delegates
	{
		/// <summary>
		/// Cdecl on every delegate must match the exports' calling convention, or the stack is left
		/// unbalanced on return.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int ImageProcessDelegate(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, int value, out nint result);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int ImageProcessWithOptionsDelegate(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, double scale, int option1, int option2, int option3, int option4, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "Native.StringMarshaler")] string text, out nint result);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int ImageProcessVariantDelegate(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, int value, out nint result);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int ImageProcessWithOptionsVariantDelegate(nint image, uint width, uint height, uint stride, uint channels, int mode, int flags, double scale, int option1, int option2, int option3, int option4, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "Native.StringMarshaler")] string text, out nint result);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate void ReleaseResultDelegate(nint handle, int value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		internal delegate void GetMessageDelegate(StringBuilder buffer, int length);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int GetVersionDelegate(ref int major, ref int minor, ref int patch, ref int build);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		internal delegate int ConfigureDelegate([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "Native.StringMarshaler")] string value);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		internal delegate int SetLoggerDelegate(InteropLogEvent logEvent);
	}
}
