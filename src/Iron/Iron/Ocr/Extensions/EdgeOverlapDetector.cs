/*
 * Tests a set of intervals against bands at the two edges of a span and reports, per edge, whether
 * and how many intervals reach into that band. GetVerticalRange turns a rectangle into a
 * normalized interval suitable as input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Iron.Ocr.Extensions
{
    internal static class EdgeOverlapDetector
    {
        public const double DefaultTolerance = 0.5;

        /// <summary>
        /// Note the parameter order: endMargin comes before startMargin.
        /// </summary>
        public static EdgeOverlap Detect(double start, double end, double endMargin, double startMargin, IEnumerable<(double start, double end)> intervals, double tolerance = 0.5)
        {
            var result = default(EdgeOverlap);
            // Null intervals give no overlap and zero counts.
            if (intervals == null)
            {
                return result;
            }

            // The span's ends may arrive in either order.
            double low = Math.Min(start, end);
            double high = Math.Max(start, end);
            // Margins are raised to at least 1, and the band checks below require more than 1, so
            // a margin of 1 or less disables that edge.
            double startBand = Math.Max(1.0, startMargin);
            double endBand = Math.Max(1.0, endMargin);
            double startLimit = low + startBand;
            double endLimit = high - endBand;
            foreach ((double, double) item in intervals)
            {
                double intervalLow = Math.Min(item.Item1, item.Item2);
                double intervalHigh = Math.Max(item.Item1, item.Item2);
                // Math.Min and Math.Max return NaN if either end is NaN, so such an interval is
                // skipped.
                if (!double.IsNaN(intervalLow) && !double.IsNaN(intervalHigh))
                {
                    // Example: low 0, startMargin 10, tolerance 0.5 gives startLimit 10; interval
                    // (3, 12) counts because 3 < 9.5 and 12 > 0.5, but (9.8, 20) does not.
                    if (startBand > 1.0 && intervalLow < startLimit - tolerance && intervalHigh > low + tolerance)
                    {
                        result.StartOverlap = true;
                        result.StartOverlapCount++;
                    }

                    if (endBand > 1.0 && intervalHigh > endLimit + tolerance && intervalLow < high - tolerance)
                    {
                        result.EndOverlap = true;
                        result.EndOverlapCount++;
                    }
                }
            }

            return result;
        }

        public static (double min, double max) GetVerticalRange(RectangleF rectangle)
        {
            double top = rectangle.Y;
            double bottom = rectangle.Y + rectangle.Height;
            // Min and max keep the range ordered even when Height is negative.
            return (min: Math.Min(top, bottom), max: Math.Max(top, bottom));
        }
    }
}
