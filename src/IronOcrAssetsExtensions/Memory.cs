/*
 * Rotl rotates a 64-bit value left, masking the amount to 0–63, and AsUInt64At reads eight bytes
 * in machine byte order.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class Memory
    {
        public static ulong Rotl(ulong value, int amount)
        {
            return value << (amount & 63) | value >> (64 - amount & 63);
        }

        public static ulong AsUInt64At(byte[] data, int offset)
        {
            return BitConverter.ToUInt64(data, offset);
        }
    }
}
