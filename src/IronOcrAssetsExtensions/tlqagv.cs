/*
 * Copies count 16-bit values from unmanaged memory into a new ushort array, and returns null for a
 * zero pointer; count is an element count, not a byte count.
 */
using System;

namespace IronOcr.Assets.Extensions
{
	internal static class tlqagv
	{
		public unsafe static ushort[] ToArray(IntPtr source, int count)
		{
			if (source == IntPtr.Zero)
			{
				return null;
			}
			ushort[] array = new ushort[count];
			ushort* ptr = (ushort*)((void*)source);
			for (int index = 0; index < count; index++)
			{
				array[index] = *(ptr++);
			}
			return array;
		}
	}
}
