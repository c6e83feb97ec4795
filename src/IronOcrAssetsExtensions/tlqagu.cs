/*
 * Copies count bytes from unmanaged memory into a new managed array one at a time, and returns
 * null instead when the pointer is zero.
 */
using System;

namespace IronOcr.Assets.Extensions
{
	internal static class tlqagu
	{
		public unsafe static byte[] ToArray(IntPtr source, int count)
		{
			if (source == IntPtr.Zero)
			{
				return null;
			}
			byte[] array = new byte[count];
			byte* ptr = (byte*)((void*)source);
			for (int index = 0; index < count; index++)
			{
				array[index] = *(ptr++);
			}
			return array;
		}
	}
}
