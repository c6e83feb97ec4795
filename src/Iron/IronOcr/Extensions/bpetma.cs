using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Dedicated for retyping features of preprocessing filters.
    /// </summary>
	internal static class bpetma
	{
        /// <summary>
        /// Gets the native handle of the filter.
        /// </summary>
        /// <param name="filter">This filter.</param>
        /// <returns>The native handle, or <see cref="IntPtr.Zero"/> when there is no filter.</returns>
		internal static nint gnretu(this bpettw<byte> filter)
		{
            if (filter == null)
            {
                return IntPtr.Zero;
            }
            return filter is bpetgp handled ? handled.tflxoi : throw new NotSupportedException();
		}

        /// <summary>
        /// Gets the settings of the filter as <see cref="bpethf"/> object.
        /// </summary>
        /// <param name="filter">This filter.</param>
        /// <returns>The <see cref="bpethf"/> object.</returns>
        internal static bpethf gnretv(this bpettw<byte> filter)
		{
            return filter?.qiiiqb as bpethf ?? throw new NotSupportedException();
		}

        /// <summary>
        /// Gets the result held by the filter.
        /// </summary>
        /// <param name="filter">This filter.</param>
        /// <returns>The result, or null when there is no filter.</returns>
		internal static bpetxh gnretw(this bpettw<byte> filter)
		{
            if (filter == null)
            {
                return null;
            }
            return filter is bpetgs t ? bpetgs.obfbpk(t) : throw new NotSupportedException();
		}

		internal static void gnretx(this bpettw<byte> filter, bpettw<byte> other)
		{
            if (filter is bpetgs t) {
                t.obfbpn(other);
                return;
                }
            throw new NotSupportedException();
		}
    }
}
