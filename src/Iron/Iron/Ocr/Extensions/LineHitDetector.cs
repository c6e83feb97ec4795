using System;
using System.Collections.Generic;
using System.Drawing;

namespace Iron.Ocr.Extensions
{
    internal static class LineHitDetector
    {
        public const double DefaultMinSpan = 0.5;

        /// <summary>
        /// Counts how many <paramref name="textRanges"/> cross the band at the start and the band
        /// at the end of the block between <paramref name="blockStart"/> and <paramref name="blockEnd"/>,
        /// and flags each band that is crossed.
        /// <paramref name="minSpan"/> is the overlap a range must exceed to count as a hit.
        /// </summary>
        public static tetjkf CheckLineHits(
            double blockStart, double blockEnd,
            double endBand, double startBand,
            IEnumerable<(double y1, double y2)> textRanges,
            double minSpan = DefaultMinSpan)
        {
            // A null sequence gives a fresh result with both flags false and both counts zero, the
            // same as an empty sequence.
            var flags = new tetjkf();
            if (textRanges == null) return flags;

            // Ordering the bounds makes the result independent of which end the caller passes
            // first.
            var xStart = Math.Min(blockStart, blockEnd);
            var xEnd = Math.Max(blockStart, blockEnd);
            // Each band width is raised to the same floor the checks below compare against, so a
            // band at or below that floor is never tested.
            var topY = Math.Max(tetjmj.ahrtgh(1), startBand);
            var leftY = Math.Max(tetjmj.ahrtgh(1), endBand);
            // These are the inner edges of the two bands. Example: block 100..500, start band 20,
            // end band 30 (both above the floor) give inner edges 120 and 470.
            var horizontalStart = xStart + topY;
            var horizontalEnd = xEnd - leftY;

            foreach (var (y1, y2) in textRanges)
            {
                // Ranges may arrive reversed, and a range with a NaN end is skipped without
                // counting.
                var textTop = Math.Min(y1, y2);
                var textBottom = Math.Max(y1, y2);
                if (double.IsNaN(textTop) || double.IsNaN(textBottom)) continue;

                // Start band.
                if (topY > tetjmj.ahrtgh(1) && textTop < horizontalStart - minSpan && textBottom > xStart + minSpan)
                {
                    // A range counts here when it starts more than minSpan before the inner edge
                    // and ends more than minSpan after the block start. With minSpan 0.5 and inner
                    // edge 120, row (110, 130) hits and row (119.8, 140) does not. One range can
                    // hit both bands.
                    flags.imebuj = true;
                    flags.imebul += 1;
                }

                // End band: the mirror case.
                if (leftY > tetjmj.ahrtgh(1) && textBottom > horizontalEnd + minSpan && textTop < xEnd - minSpan)
                {
                    // Mirror rule. With inner edge 470 and block end 500, row (460, 480) hits
                    // because 480 > 470.5 and 460 < 499.5.
                    flags.imebui = true;
                    flags.imebuk += 1;
                }
            }

            return flags;
        }

        /// <summary>
        /// Min and Max keep the pair ordered when Height is negative. Example: Y 10 and Height -4
        /// give (6, 10).
        /// </summary>
        public static (double y1, double y2) CreateTextRow(RectangleF SomeTextRect)
        {
            double bottom = SomeTextRect.Y;
            double top = SomeTextRect.Y + SomeTextRect.Height;
            return (Math.Min(bottom, top), Math.Max(bottom, top));
        }
    }
}
