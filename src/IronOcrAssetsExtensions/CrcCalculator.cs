/*
 * Holds a shared static lookup table and a per-instance running value whose 32 bits all start set.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class CrcCalculator
    {
        public static readonly UInt32[] Table;

        private UInt32 crc = 0xffffffff;

        public CrcCalculator()
        {
        }
    }
}
