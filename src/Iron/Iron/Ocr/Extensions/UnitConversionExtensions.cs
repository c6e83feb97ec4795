/*
 * Converts lengths between points, millimeters and pixels.
 */
namespace Iron.Ocr.Extensions
{
    internal static class UnitConversionExtensions
    {
        private const double InchesPerPoint = 0.0138888888746798;
        private const double PointsPerMillimeter = 2.8346456693;

        internal static double PointsToPixels(this double points, int dpi)
        {
            // Scales points by a fixed factor and by dpi, so doubling dpi doubles the pixels.
            return points * tetjmj.ahrtgh(40) * dpi;
        }

        internal static double MillimetersToPoints(this double millimeters)
        {
            return millimeters * tetjmj.ahrtgh(41);
        }

        internal static double PointsToMillimeters(this double points)
        {
            // Inverse of MillimetersToPoints, dividing by the same factor.
            return points / tetjmj.ahrtgh(41);
        }
    }
}
