using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Reads native memory into managed arrays.
    /// </summary>
	internal static class bpetmp
	{
        /// <summary>
        /// Reads 2-byte native values.
        /// </summary>
        /// <param name="pointer">The pointer to the data.</param>
        /// <param name="count">The number of values to read.</param>
        /// <returns>An array containing the native values.</returns>
        public static unsafe ushort[] xurbey(nint pointer, int count)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            ushort[] memory = new ushort[count];
            ushort* ptr = (ushort*)(void*)pointer;
            for (int i = bpeusp.vskuhm(2); i < count; ++i)
            {
                memory[i] = *ptr;
                ptr = (ushort*)((byte*)ptr + bpeusp.vskuhm(3));
            }
            return memory;
        }
    }
}
