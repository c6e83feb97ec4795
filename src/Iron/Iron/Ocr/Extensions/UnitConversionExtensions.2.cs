/*
 * Extension methods that convert lengths between points, millimetres and pixels at a given DPI.
 * Each factor is fetched from pdckmw.xuucvt, not from the constants declared here.
 */
namespace Iron.Ocr.Extensions
{
    internal static class UnitConversionExtensions
    {
        private const double InchesPerPoint = 0.0138888888746798;
        private const double PointsPerMillimeter = 2.8346456693;
        internal static double PointsToPixels(this double value, int dpi)
        {
            // Pixels are the value times the fetched factor times dpi, so doubling dpi doubles the
            // result.
            return value * pdckmw.xuucvt(38) * dpi;
        }
        internal static double MillimetersToPoints(this double value)
        {
            return value * pdckmw.xuucvt(39);
        }

        /// <summary>
        /// Divides by the same factor that MillimetersToPoints multiplies by, so a round trip
        /// returns the input up to floating-point rounding.
        /// </summary>
        internal static double PointsToMillimeters(this double value)
        {
            return value / pdckmw.xuucvt(39);
        }
    }
}
