/*
 * Immutable X, Y and Z triple, all zero by default.
 */
namespace IronOcr.Extensions
{
    internal sealed class PrimaryValues : IPrimaryValues
    {
        internal PrimaryValues()
            : this(0, 0, 0)
        {
        }

        /// <summary>
        /// Arguments come in x, z, y order, so callers must pass Z second.
        /// </summary>
        internal PrimaryValues(double x, double z, double y)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }
    }
}
