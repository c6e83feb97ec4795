/*
 * A mutable holder of two doubles and a byte iodhfe source; the constructor sets all three, and
 * the properties let them change afterwards.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodhcr : iodhni<byte>
    {
        private double firstValue;
        private double secondValue;
        private iodhfe<byte> data;

        public iodhcr(double first, double second, iodhfe<byte> source)
        {
            // The source is passed to iodhcv.routrp before anything is stored; if that call
            // throws, no field has been set.
            iodhcv.routrp(nameof(source), source);

            nbwinc = first;
            nbwind = second;
            nbwine = source;
        }

        public double nbwinc { get => firstValue; set => firstValue = value; }

        public double nbwind { get => secondValue; set => secondValue = value; }

        public iodhfe<byte> nbwine { get => data; set => data = value; }
    }
}
