/*
 * Converts a zero-terminated native byte string to a managed string, returning null for a null
 * pointer.
 */
using System;
using System.Text;

namespace Iron.Ocr.Extensions;

internal static class NativeString
{
	public unsafe static string PtrToUtf8String(nint pointer)
	{
		if (pointer == IntPtr.Zero)
		{
			return null;
		}
		// Advances a length counter until it reaches the first zero byte, then decodes exactly
		// that many bytes as UTF-8.
		int length = ojvtzi.wdvcwd(0);
		sbyte* bytes = (sbyte*)(void*)pointer;
		for (; bytes[length] != 0; length += ojvtzi.wdvcwd(1))
		{
		}
		return new string(bytes, ojvtzi.wdvcwd(0), length, Encoding.UTF8);
	}
}
