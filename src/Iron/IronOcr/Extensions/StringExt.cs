/*
 * Copies a string into unmanaged memory as encoded, zero-terminated bytes, and decodes such native
 * buffers back into strings with a caller-supplied encoding, finding their length by scanning for
 * the first zero byte.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
	internal static class StringExt
	{
		// Note: Platform independant
		public static IntPtr ToHGlobalAnsiString(string str, System.Text.Encoding encoding)
		{
			byte[] bytes = null;
			IntPtr nativeUtf8;

			var encoder =  encoding.GetEncoder();

			// The extra byte stays zero because new arrays are zero-filled, and it terminates the
			// native string.
			bytes = new byte[encoding.GetByteCount(str) + 1];
			encoding.GetBytes(str, 0, str.Length, bytes, 0);
			// The caller owns this block and must release it with Marshal.FreeHGlobal.
			nativeUtf8 = Marshal.AllocHGlobal((IntPtr)bytes.Length);
			Marshal.Copy(bytes, 0, nativeUtf8, bytes.Length);
			return nativeUtf8;
		}
		// Note: Platform independant
		public static unsafe string PtrToStringUTF8(IntPtr nativeUtf8, System.Text.Encoding encoding)
		{
			int len = PtrToStringUTF8GetLen(nativeUtf8);

			return new string((sbyte*)nativeUtf8.ToPointer(), 0, len, encoding); // Returns Unicode characters porperly
		}
		// Note: Platform independant
		public static unsafe int PtrToStringUTF8GetLen(IntPtr nativeUtf8)
		{
			if (nativeUtf8 == IntPtr.Zero)
				return 0;

			byte* nativeUtf8Ptr = (byte*)nativeUtf8.ToPointer();

			int len = 0;
			// Counts the bytes before the first zero, so the bytes 41 42 00 give a length of 2.
			while (nativeUtf8Ptr[len] != 0)
				len++;
			return len;
		}
	}
}
