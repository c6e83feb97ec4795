/*
 * Holds a page number with rectangles, their bounds and inner rectangles; a region is built either
 * from parts or by copying another region.
 */
using System.Collections.Generic;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal class DetectedRegion
    {
        internal List<Rectangle> Rectangles { get; set; }

        internal Rectangle Bounds { get; set; }

        internal List<Rectangle> InnerRectangles { get; set; }

        internal int PageNumber { get; set; }

        internal DetectedRegion(List<Rectangle> rectangles, Rectangle bounds, List<Rectangle> innerRectangles, int pageNumber)
        {
            Rectangles = rectangles;
            Bounds = bounds;
            // Copies the inner list so later edits to the caller's list don't reach this region,
            // and a null list throws here; the rectangles list stays shared.
            InnerRectangles = new List<Rectangle>(innerRectangles);
            PageNumber = pageNumber;
        }

        /// <summary>
        /// Shallow copy: both lists are shared with the other region.
        /// </summary>
        internal DetectedRegion(DetectedRegion other)
        {
            Rectangles = other.Rectangles;
            Bounds = other.Bounds;
            InnerRectangles = other.InnerRectangles;
            PageNumber = other.PageNumber;
        }
    }
}
