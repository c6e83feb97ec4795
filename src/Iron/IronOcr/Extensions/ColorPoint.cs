/*
 * Holds a colour at fractional X and Y coordinates; only the colour goes through Guard.Check on
 * construction, and the coordinates are stored as given.
 */
namespace IronOcr.Extensions
{
    internal sealed class ColorPoint : IColorPoint<byte>
    {
        public ColorPoint(double x, double y, LorvaVanColor<byte> color)
        {
            Guard.Check(nameof(color), color);

            X = x;
            Y = y;
            Color = color;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public LorvaVanColor<byte> Color { get; set; }
    }
}
