using System;

namespace IronOcr.Extensions
{
	/// <summary>
    /// Reads native memory into managed arrays.
    /// </summary>
	internal static class bpetmo
	{
		/// <summary>
		/// Reads native data byte by byte.
		/// </summary>
		/// <param name="pointer">The pointer to the data.</param>
		/// <param name="length">The bytes to read.</param>
		/// <returns>A byte array containing the native data.</returns>
		public static byte[] ifgjgh(nint pointer, int length)
		{
			if (pointer == IntPtr.Zero)
			{
				return null;
			}
			byte[] grvrge = new byte[length];
			unsafe
			{
				byte* ptr = (byte*)(void*)pointer;
				for (int i = bpeusp.vskuhm(2); i < length; ++i)
				{
					grvrge[i] = (*ptr++);
				}
			}
			return grvrge;
		}
	}
}
