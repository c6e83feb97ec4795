using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Dedicated for retyping features of preprocessing filters.
    /// </summary>
	internal static class bpetmc
    {
        /// <summary>
        /// Gets the native handle of the filter.
        /// </summary>
        /// <param name="filter">This filter.</param>
        /// <returns>The native handle, or <see cref="IntPtr.Zero"/> when there is no filter.</returns>
        internal static nint rhedqj(this bpetgp filter) => filter is null ? IntPtr.Zero : filter.tflxoi;
    }
}
