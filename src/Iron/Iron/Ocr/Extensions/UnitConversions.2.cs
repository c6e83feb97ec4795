/*
 * Extension methods that convert points to pixels at a given dpi and convert millimetres to and
 * from points. The two millimetre methods multiply and divide by the same ojvtzi.wdvcwg(39) value,
 * so they undo each other up to floating-point rounding.
 */
namespace Iron.Ocr.Extensions;
internal static class UnitConversions
{
	private const double InchesPerPoint = 0.0138888888746798;

	private const double PointsPerMillimeter = 2.8346456693;

	internal static double PointsToPixels(this double points, int dpi)
	{
		return points * ojvtzi.wdvcwg(38) * (double)dpi;
	}

	internal static double MillimetersToPoints(this double millimeters)
	{
		return millimeters * ojvtzi.wdvcwg(39);
	}

	internal static double PointsToMillimeters(this double points)
	{
		return points / ojvtzi.wdvcwg(39);
	}
}
