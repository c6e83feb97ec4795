using System;
using EvtaLiaware.Drawing;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Convert between mm, points and pixels
    /// </summary>
    internal static class UnitConversion
    {
        // rates
        private const double INCHES_TO_PIXELS = 0.0138888888746798; // 0.01389 inches per pixel at 72dpi
        /// <summary>
        /// The value is 72/25.4, the points in one millimetre.
        /// </summary>
        private const double MM_TO_INCHES = 2.8346456693; // points per mm

        /// <summary>
        /// Calculate a physical dimension in pixels at a given density
        /// </summary>
        /// <param name="dimension">The dimension to convert</param>
        /// <param name="density">The densitiy to apply</param>
        /// <returns>A pixelated dimension</returns>
        internal static double GetDimensionInPixels(double dimension, int density)
        {
            // The input is taken as points: the factor 1/72 turns it into inches, and density, per
            // inch, turns that into pixels. Example: 144 at 150 gives 300; a density of 0 gives 0.
            return dimension * INCHES_TO_PIXELS * density;
        }

        /// <summary>
        /// Convert from mm to points
        /// </summary>
        /// <param name="mmValue">A value in mm</param>
        /// <returns>The value in points</returns>
        internal static double MmToPoints(double mmValue)
        {
            // Example: 10 mm gives about 28.35 points.
            return mmValue * MM_TO_INCHES;
        }

        /// <summary>
        /// Convert from points to mm
        /// </summary>
        /// <param name="pointValue">A value in points</param>
        /// <returns>The value in mm</returns>
        internal static double PointsToMm(double pointValue)
        {
            // The inverse of MmToPoints: 72 points give 25.4 mm.
            return pointValue / MM_TO_INCHES;
        }
    }
}
