/*
 * Extension methods that scale doubles by factors taken from vjruap.xybvfl. FromScaledUnits
 * divides by the same factor that ToScaledUnits multiplies by, so the two undo each other up to
 * floating-point rounding.
 */
namespace Iron.Ocr.Extensions
{
    internal static class UnitConversions
    {
        private const double InchesPerPoint = 0.0138888888746798;

        private const double PointsPerMillimeter = 2.8346456693;

        internal static double ScaleBy(this double value, int factor) => value * vjruap.xybvfl(40) * factor;

        internal static double ToScaledUnits(this double value) => value * vjruap.xybvfl(41);

        internal static double FromScaledUnits(this double value) => value / vjruap.xybvfl(41);
    }
}
