/*
 * Detects and tidies text-region rectangles with OpenCV. Small neighbouring boxes are chained left
 * to right and merged, and left-column boxes can be stretched up to the top edge of the set.
 * Regions not yet covered by known boxes are found by painting those boxes white and grouping the
 * contours left in the image. FindRemainingRegions drives that path: it masks the image,
 * ExtractPointRuns splits contour points into runs at gaps, and BuildRegionsFromRuns turns runs
 * into grouped boxes. MergeBoxes collapses a set of rectangles into one bounding box, and
 * GroupSmallBoxes changes the list passed to it as well as returning a sorted copy.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using OpenCvSharp;

namespace Iron.Ocr.Extensions
{
    internal partial class TextRegionDetector
    {
        /// <summary>
        /// Returns the boxes ordered by X then Y. If the leftmost-then-topmost box does not also
        /// sit at the set's smallest Y, every box left of the topmost box's X is stretched upward
        /// to that Y, keeping its bottom edge. An empty list throws from First().
        /// </summary>
        private static List<OpenCvSharp.Rect> AlignLeftColumnBoxes(List<OpenCvSharp.Rect> boxes)
        {
            int minX;
            int minY;

            Rect first = boxes.OrderBy(b => b.TopLeft.X).First();
            minX = first.TopLeft.X;
            first = boxes.OrderBy(b => b.TopLeft.Y).First();
            minY = first.TopLeft.Y;

            List<OpenCvSharp.Rect> sorted = boxes.OrderBy(b => b.TopLeft.X).ThenBy(b => b.TopLeft.Y).ToList();

            first = sorted.First();
            int firstX = first.TopLeft.X;
            first = sorted.First();
            int firstY = first.TopLeft.Y;

            // When the first box in X-then-Y order already holds both minimums, no box needs
            // stretching.
            if (firstX == minX && firstY == minY)
            {
                return sorted;
            }
            else
            {
                int offsetY;
                // X of the topmost box, with ties broken by X; boxes starting left of it form the
                // left column.
                int offsetX = boxes.OrderBy(b => b.TopLeft.Y).ThenBy(b => b.TopLeft.X).First().TopLeft.X;
                List<OpenCvSharp.Rect> leftBoxes = boxes.Where(b => b.TopLeft.X < offsetX).ToList();
                foreach (OpenCvSharp.Rect box in leftBoxes)
                {
                    Rect original = box;
                    offsetY = box.Y - minY;
                    // The top moves to minY and the height grows by the same amount, so the bottom
                    // edge stays put; e.g. minY 10 and a box at Y 50 with height 20 becomes Y 10,
                    // height 60, still ending at 70.
                    Rect stretched = new Rect(box.X, minY, box.Width, box.Height + offsetY);

                    sorted.Add(stretched);
                    // Remove drops the first equal rectangle from sorted, which is the unstretched
                    // box.
                    sorted.Remove(original);
                }

                return sorted.OrderBy(b => b.TopLeft.X).ThenBy(b => b.TopLeft.Y).ToList();
            }
        }

        /// <summary>
        /// The result is the bounding rectangle of every box's corners.
        /// </summary>
        private static Rect MergeBoxes(List<OpenCvSharp.Rect> boxes)
        {
            // Both corners of each box are gathered so the bounding rectangle covers the whole of
            // every box, not just its top-left point.
            List<OpenCvSharp.Point> corners = new List<Point>();
            corners.AddRange(boxes.Select(b => b.TopLeft));
            corners.AddRange(boxes.Select(b => b.BottomRight));
            Rect bounds = Cv2.BoundingRect(corners);
            return bounds;
        }

        /// <summary>
        /// Iterates a snapshot in source while adding to and removing from boxes, so merged boxes
        /// are never reconsidered as chain starts. The consumed list keeps a box from joining two
        /// chains.
        /// </summary>
        private static List<OpenCvSharp.Rect> GroupSmallBoxes(List<Rect> boxes, Mat image)
        {
            int imageWidth = image.Width;
            int imageHeight = image.Height;
            double imageArea = imageWidth * imageHeight;

            List<OpenCvSharp.Rect> source = new List<Rect>(boxes);
            List<OpenCvSharp.Rect> consumed = new List<Rect>();

            foreach (OpenCvSharp.Rect current in source)
            {
                List<OpenCvSharp.Rect> splitBoxes = new List<Rect>();
                List<OpenCvSharp.Rect> chain = new List<Rect>();

                double width = current.Width;
                double height = current.Height;
                double area = width * height;
                int left = current.TopLeft.X;
                int top = current.TopLeft.Y;
                // The next box in a row of small boxes is expected to begin at right.
                double right = left + width;
                double bottom = top + width;
                double relWidth = width / imageWidth;
                double relHeight = height / imageHeight;
                double relArea = area / imageArea;

                // Only boxes under 2.9% of image width, 2.6% of image height and 3% of image area
                // start a chain; the boxes joined to it need not be small.
                if (relWidth < 0.029 && relHeight < 0.026 && relArea < 0.03 && !consumed.Contains(current))
                {
                    // Where is evaluated lazily, so a box consumed earlier in this same pass is
                    // skipped when the loop reaches it. Candidates come in source order, which
                    // decides which boxes a chain picks up.
                    foreach (OpenCvSharp.Rect other in source.ToList().Where(b => b != current && !consumed.Contains(b)))
                    {
                        Rect self = current;
                        Rect candidate = other;

                        if (chain.Count() == 0)
                        {
                            // The first partner must begin within 3.1% of image width of this
                            // box's right edge and have a top within 29 pixels; both boxes then
                            // leave boxes and are marked consumed.
                            if (Math.Abs(right - candidate.TopLeft.X) / imageWidth < 0.031f && Math.Abs(top - candidate.TopLeft.Y) < 29)
                            {
                                chain.Add(self);
                                chain.Add(candidate);
                                boxes.Remove(self);
                                boxes.Remove(candidate);
                                consumed.Add(self);
                                consumed.Add(candidate);
                            }
                        }
                        else
                        {
                            // nextX assumes the chain has no gaps: the start box's left edge plus
                            // the summed widths of all members. A candidate joins when its left
                            // edge is within 25 pixels or its right edge within 29 pixels of that
                            // point, and its top is within 29 pixels of the start box's top.
                            int chainWidth = chain.Select(b => b.Width).Sum();
                            int nextX = left + chainWidth;
                            if (Math.Abs(nextX - candidate.TopLeft.X) < 25 || Math.Abs(nextX - candidate.BottomRight.X) < 29)
                            {
                                if (Math.Abs(top - candidate.TopLeft.Y) < 29)
                                {
                                    chain.Add(candidate);
                                    boxes.Remove(candidate);
                                    consumed.Add(candidate);
                                }
                            }
                        }
                    }
                }


                // A chain holds at least two boxes; chains of up to seven become one merged box.
                if (chain.Count() <= 7 && chain.Count() > 0)
                {
                    boxes.Add(MergeBoxes(chain));
                }
                else if (chain.Count() > 7)
                {
                    // Longer chains are cut into pieces of at most six boxes each, and the chain
                    // length modulo 6 decides how the remainder is split.
                    List<OpenCvSharp.Rect> chunk = new List<Rect>();
                    // With a length divisible by 6, the pieces are all six long; e.g. 12 boxes
                    // give pieces of 6 and 6.
                    if (chain.Count() % 6 == 0)
                    {
                        foreach (Rect item in chain)
                        {
                            if (chunk.Count() < 6)
                            {
                                chunk.Add(item);
                                // The final piece is flushed on the last item.
                                if (item == chain.Last()) { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); }
                            }
                            else { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); chunk.Add(item); }
                        }
                    }
                    else if (chain.Count() % 6 == 1)
                    {
                        // With remainder 1, pieces of four are cut and the last box joins the
                        // final piece; e.g. 13 boxes give 4, 4 and 5, the last piece flushed after
                        // the loop.
                        foreach (Rect item in chain)
                        {
                            if (item != chain.Last())
                            {
                                if (chunk.Count() < 4) { chunk.Add(item); }
                                else { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); chunk.Add(item); }
                            }
                            else
                            {
                                if (chunk.Count() < 6) { chunk.Add(item); }
                                else { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); chunk.Add(item); }
                            }
                        }
                    }
                    else if (chain.Count() % 6 == 4)
                    {
                        // With remainder 4, pieces of six are cut until the last box, which joins
                        // a final piece of at most four; e.g. 10 boxes give 6 and 4, and 16 give
                        // 6, 6 and 4.
                        foreach (Rect item in chain)
                        {
                            if (item != chain.Last())
                            {
                                if (chunk.Count() < 6) { chunk.Add(item); }
                                else { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); chunk.Add(item); }
                            }
                            else
                            {
                                if (chunk.Count() < 4) { chunk.Add(item); }
                                else { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); chunk.Add(item); }
                            }
                        }
                    }
                    else
                    {
                        // With remainders 2, 3 and 5, plain pieces of six are cut plus the
                        // leftover; e.g. 9 boxes give 6 and 3.
                        foreach (Rect item in chain)
                        {
                            if (chunk.Count() < 6) { chunk.Add(item); }
                            else { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); chunk.Add(item); }
                        }
                    }

                    // Flushes any piece the branches above left open.
                    if (chunk.Count() > 0) { splitBoxes.Add(MergeBoxes(chunk)); chunk.Clear(); }

                    boxes.AddRange(splitBoxes);
                }
            }


            // Sorted top to bottom, then left to right.
            return boxes.OrderBy(b => b.TopLeft.Y).ThenBy(b => b.TopLeft.X).ToList();
        }

        /// <summary>
        /// Known boxes are painted white on a copy so that only the rest of the image yields
        /// contours; the regions found are padded, clipped to the image, sorted and deduplicated.
        /// With no boxes, the whole image is searched.
        /// </summary>
        private static List<OpenCvSharp.Rect> FindRemainingRegions(List<OpenCvSharp.Rect> boxes, Mat image)
        {
            List<OpenCvSharp.Rect> regions = new List<Rect>();
            Mat masked = image.Clone();
            if (boxes.Count() > 0)
            {
                foreach (OpenCvSharp.Rect box in boxes)
                {
                    // Painting starts 29 pixels left of and 14 pixels above each box, clamped at
                    // 0, and spans width+25 by height+29 from there; e.g. box (100, 50, 40, 20) is
                    // painted from (71, 36) to (136, 85).
                    int x = Math.Max((box.X - 29), 0);
                    int y = Math.Max((box.Y - 14), 0);
                    int width = box.Width + 25;
                    int height = box.Height + 29;

                    // A thickness of -1 fills the rectangle.
                    Cv2.Rectangle(masked, new OpenCvSharp.Point(x, y), new Point((x + width), (y + height)), Scalar.White, -1);
                }
            }

            List<List<Point>> runs = ExtractPointRuns(masked);
            List<OpenCvSharp.Rect> found = BuildRegionsFromRuns(runs);

            foreach (OpenCvSharp.Rect region in found)
            {
                // Each region grows 29 pixels left and up and its size grows by 25, with width and
                // height capped so the rectangle ends at the image border.
                int x = Math.Max((region.X - 29), 0);
                int y = Math.Max((region.Y - 29), 0);
                int width = Math.Min((region.Width + 25), (masked.Width - x));
                int height = Math.Min((region.Height + 25), (masked.Height - y));
                Rect padded = new Rect(x, y, width, height);
                regions.Add(padded);
            }

            // Regions with no area are dropped before sorting by Y then X, and Distinct removes
            // identical rectangles from the cwpetb result.
            return cwpetb(regions.Where(b => b.Width > 0 && b.Height > 0).OrderBy(b => b.TopLeft.Y).ThenBy(b => b.TopLeft.X).ToList()).Distinct().ToList();
        }

        /// <summary>
        /// Expects a three-channel BGR image.
        /// </summary>
        private static List<List<Point>> ExtractPointRuns(Mat image)
        {
            Mat gray = image.CvtColor(ColorConversionCodes.BGR2GRAY);
            // Pixels above 110 become 255 and the rest become 0; the inversion makes dark ink the
            // nonzero foreground that FindContours traces.
            Mat binary = gray.Threshold(110, 255, ThresholdTypes.Binary);
            Mat inverted = new Mat();
            Cv2.BitwiseNot(binary, inverted);
            // Keeps only outer contours, with straight edges compressed to their end points.
            inverted.FindContours(out Point[][] contours, out HierarchyIndex[] hierarchy, RetrievalModes.External, ContourApproximationModes.ApproxSimple);

            // All contour points are flattened in order, so a run can span consecutive contours
            // whose points lie close together.
            List<Point> points = new List<Point>();
            for (int i = 0; i < contours.Length; i += 1)
            {
                for (int p = 0; p < contours[i].Length; p += 1)
                {
                    Point point = contours[i][p];
                    points.Add(point);
                }
            }
            // runLength counts the points in the open run beyond its first one. A gap of more than
            // 29 pixels to the next point closes the run at the current point; e.g. points at x 0,
            // 5, 10 and 100 on one row give runs {0, 5, 10} and {100}. With no points, no runs are
            // returned.
            List<List<Point>> runs = new List<List<Point>>();
            int runLength = 0;
            double distance = 1.0;
            for (int index = 0; index < points.Count(); index += 1)
            {
                Point next;
                List<Point> run;
                Point current = points[index];
                if (index < points.Count() - 1)
                {
                    next = points[index + 1];
                    distance = Math.Sqrt(Math.Pow((next.X - current.X), 2) + Math.Pow((next.Y - current.Y), 2));
                }
                else
                {
                    // The last point always closes the final run.
                    run = points.GetRange(index - runLength, runLength + 1);
                    runs.Add(run);
                    break;
                }

                if (distance > 29)
                {
                    run = points.GetRange(index - runLength, runLength + 1);
                    runs.Add(run);
                    runLength = 0;
                }
                else
                {
                    runLength += 1;
                }
            }
            return runs;
        }

        /// <summary>
        /// Runs with more than six points become upright boxes, kept in run order. Consecutive
        /// boxes are then grouped, and each group becomes the bounding box of its members' corners.
        /// With no qualifying runs, an empty list is returned.
        /// </summary>
        private static List<OpenCvSharp.Rect> BuildRegionsFromRuns(List<List<Point>> runs)
        {
            List<OpenCvSharp.Rect> runBoxes = new List<Rect>();

            for (int i = 0; i < runs.Count(); i += 1)
            {
                if (runs[i].Count() > 6)
                {
                    OpenCvSharp.Rect runBox = Cv2.MinAreaRect(runs[i]).BoundingRect();
                    runBoxes.Add(runBox);
                }
            }

            List<OpenCvSharp.Rect> regions = new List<Rect>();
            int groupLength = 0;
            // Both deltas start at 9, below the threshold, so a lone box is emitted only by the
            // last-box branch.
            int deltaX = 9;
            int deltaY = 9;
            for (int i = 0; i < runBoxes.Count; i += 1)
            {
                int x1 = runBoxes[i].TopLeft.X;
                int y1 = runBoxes[i].TopLeft.Y;

                if (i < runBoxes.Count() - 1)
                {
                    int x2 = runBoxes[i + 1].TopLeft.X;
                    int y2 = runBoxes[i + 1].TopLeft.Y;
                    deltaX = Math.Abs(x1 - x2);
                    deltaY = Math.Abs(y1 - y2);
                }
                else
                {
                    // At the last box, the open group is emitted with that box included.
                    List<Point> lastCorners = runBoxes.GetRange(i - groupLength, groupLength + 1).Select(b => b.TopLeft).ToList();

                    lastCorners.AddRange(runBoxes.GetRange(i - groupLength, groupLength + 1).Select(b => b.BottomRight).ToList());

                    regions.Add(Cv2.MinAreaRect(lastCorners).BoundingRect());
                }

                // A group closes only when both the X jump and the Y jump between top-left corners
                // exceed 10; e.g. corners (10,10), (15,40), (80,90) and (85,120) give one group of
                // boxes 1–2 and one of boxes 3–4.
                if (deltaX > 10 && deltaY > 10)
                {
                    List<Point> corners = runBoxes.GetRange(i - groupLength, groupLength + 1).Select(b => b.TopLeft).ToList();

                    corners.AddRange(runBoxes.GetRange(i - groupLength, groupLength + 1).Select(b => b.BottomRight).ToList());

                    regions.Add(Cv2.MinAreaRect(corners).BoundingRect());

                    groupLength = 0;
                }
                else
                {
                    groupLength += 1;
                }
            }

            // The second OrderBy replaces the first as the primary key, so the result runs by X,
            // and boxes with equal X stay in Y order because the sort is stable.
            return regions.OrderBy(b => b.Y).OrderBy(b => b.X).ToList();
        }
    }
}
