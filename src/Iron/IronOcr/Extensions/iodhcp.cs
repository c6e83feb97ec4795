/*
 * Holds one shared instance that pairs a count with a byte value, both read from iodhbc constants
 * when the type loads, and can convert itself to a double-valued iodhcq.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodhcp : iodhnh<byte>
    {
        private static readonly iodhcp instance = new iodhcp(iodhbc.waxxms, iodhbc.waxxmt);

        private readonly int count;

        private readonly byte value;

        private iodhcp(int count, byte value)
        {
            this.count = count;
            this.value = value;
        }

        public static iodhcp iupibu => instance;

        public int iupibv => count;

        public byte iupibw => value;

        public iodhnh<double> todmdj() => new iodhcq<double>(iupibv, iupibw);
    }
}
