using System;

namespace IronOcr.Extensions
{
    internal static class bpesfr
    {
        /// Rotates the hash left.
        public static ulong gctdmi(ulong x, int r)
        {
            // Complementary left and right shifts, OR-ed together, carry the high bits round to
            // the low end.
            return x << (r & bpeusp.vskuhm(146)) | x >> (bpeusp.vskuhm(56) - r & bpeusp.vskuhm(146));
        }

        /// Converts an array of bytes into a ulong.
        public static ulong gctdmj(byte[] data, int offset)
        {
            // Reads in host byte order, and throws if fewer than eight bytes remain.
            return BitConverter.ToUInt64(data, offset);
        }
    }
}
