using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Reads native memory into managed arrays.
    /// </summary>
	internal static class bpetmn
    {
        /// <summary>
        /// Reads null-terminated native data via Marshal class.
        /// </summary>
        /// <param name="pointer">The pointer to the data.</param>
        /// <returns>A byte array containing the native data.</returns>
        public static unsafe byte[] kopkav(nint pointer)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            var length = bpeusp.vskuhm(2);
            byte* ptr = (byte*)(void*)pointer;
            while (*ptr++ != 0)
            {
                length += bpeusp.vskuhm(0);
            }
            return length == 0 ? new byte[bpeusp.vskuhm(2)] : kopkaw(pointer, length);
        }

        /// <summary>
        /// Reads native data via Marshal class.
        /// </summary>
        /// <param name="pointer">The pointer to the data.</param>
        /// <param name="length">The bytes to read.</param>
        /// <returns>A byte array containing the native data.</returns>
        public static byte[] kopkaw(nint pointer, int length)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            byte[] memory = new byte[length];
            Marshal.Copy(pointer, memory, bpeusp.vskuhm(2), length);
            return memory;
        }
    }
}
