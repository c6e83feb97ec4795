/*
 * Finds rectangular text regions in an image with OpenCV. CombineHorizontalRectangles joins small
 * boxes lying side by side on one line into wider boxes, using BoundingRectangle to span each
 * group. FindTextBlocks paints the known boxes white on a copy of the image. CreatePageContours
 * then traces the dark shapes that remain and splits their points into runs, and
 * CreateContourRectangles merges those runs into padded rectangles. ExtendRectanglesToTop
 * stretches boxes up to the highest top edge while keeping their bottom edges where they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenCvSharp;

namespace Iron.Ocr.Extensions
{
    internal partial class ueubxo
    {
        /// <summary>
        /// Gives boxes a shared top edge when the topmost box is not also the leftmost. The box
        /// chosen as leftmost (smallest X, ties by Y) is kept as is, and every other box is raised
        /// to the smallest Y.
        /// </summary>
        private static List<Rect> ExtendRectanglesToTop(List<Rect> rectangles)
        {
            // minX and minY can come from two different rectangles, so they may not form the
            // corner of any real box.
            int minX = rectangles.OrderBy(q => q.X).First().TopLeft.X;
            int minY = rectangles.OrderBy(q => q.Y).First().TopLeft.Y;
            List<Rect> sorted = rectangles.OrderBy(w => w.Y).ThenBy(q => q.X).ToList();
            int firstX = sorted.First().TopLeft.X;
            int firstY = sorted.First().TopLeft.Y;
            // If the first box in Y-then-X order also has the smallest X, the list is only sorted
            // and nothing is stretched.
            if (firstX == minX && firstY == minY) return sorted;
            var leftmost = rectangles.OrderBy(w => w.X).ThenBy(q => q.Y).First();
            // The comparison is by value, so every copy equal to the leftmost box is left
            // unstretched.
            List<Rect> others = rectangles.Where(q => q != leftmost).ToList();
            foreach (Rect other in others)
            {
                var original = other;
                // With minY 10, a box at Y 25 with height 12 becomes Y 10 with height 27, so its
                // bottom stays at 37.
                int offset = other.Y - minY;
                var extended = new Rect(other.X, minY, other.Width, other.Height + offset);
                sorted.Add(extended);
                // Remove drops the first equal entry, so one stretched copy replaces each original
                // even when duplicates exist.
                sorted.Remove(original);
            }
            return sorted.OrderBy(w => w.Y).ThenBy(q => q.X).ToList();
        }
        /// <summary>
        /// Spans the top-left and bottom-right corners of every box. Corners (10,5) and (70,18)
        /// give a rectangle at (10,5) sized 61 by 14, since point bounds include both ends.
        /// </summary>
        private static Rect BoundingRectangle(List<Rect> rectangles)
        {
            var corners = new List<Point>();
            corners.AddRange(rectangles.Select(w => w.TopLeft));
            corners.AddRange(rectangles.Select(q => q.BottomRight));
            var bounds = Cv2.BoundingRect(corners);
            return bounds;
        }
        /// <summary>
        /// This function is used to combine horizontally stratfied rectangles and create new rectangles.
        /// </summary>
        /// <param name="contourList">List of the found contours.</param>
        /// <param name="imageMat">Image.</param>
        /// <returns>Combined contours.</returns>
        private static List<Rect> CombineHorizontalRectangles(List<Rect> contourList, Mat imageMat)
        {
            int imageWidth = imageMat.Width;
            int imageHeight = imageMat.Height;
            double imageArea = imageWidth * imageHeight;
            // The loop walks this copy because contourList is edited in place while grouping; the
            // caller's list is changed too, and it is also returned.
            List<Rect> contours = new List<Rect>(contourList);
            var combined = new List<Rect>();
            foreach (Rect rectangle in contours)
            {
                var current = rectangle;
                List<Rect> splitRectangles = new List<Rect>();
                List<Rect> group = new List<Rect>();
                double width = current.Width;
                double height = current.Height;
                double area = width * height;
                int left = current.TopLeft.X;
                int top = current.TopLeft.Y;
                double right = left + width;
                var bottom = top + width;
                double widthRatio = width / imageWidth;
                double heightRatio = height / imageHeight;
                double areaRatio = area / imageArea;
                // Only boxes below 28% of the image width, 25% of its height and 29% of its area
                // start a group, and a box already placed in a group is not used as a new seed.
                if (widthRatio < 0.28 && heightRatio < 0.25 && areaRatio < 0.29 && combined.Contains(current) == false)
                {
                    foreach (Rect other in contours.ToList().Where(q => q != current))
                    {
                        var first = current;
                        var candidate = other;
                        if (group.Count() == 0)
                        {
                            // The first partner must start within 30 px of the seed's right edge,
                            // with tops within 7 px. For a seed at X 100 with width 20, a box at X
                            // 135 whose top is 3 px off qualifies (|120 − 135| = 15).
                            if (Math.Abs(right - candidate.TopLeft.X) < 30 && Math.Abs(top - candidate.TopLeft.Y) < 7)
                            {
                                group.Add(first);
                                group.Add(candidate);
                                contourList.Remove(first);
                                contourList.Remove(candidate);
                                combined.Add(first);
                                combined.Add(candidate);
                            }
                        }
                        else
                        {
                            // The next box is expected where the group's widths end, allowing 2 px
                            // per box. Widths 20 and 18 give 42, so from left 100 a box whose left
                            // edge is at 145 (3 px off) or whose right edge is within 7 px of 142
                            // is added.
                            int groupWidth = group.Select(k => k.Width + 2).Sum();
                            int nextLeft = left + groupWidth;
                            if ((Math.Abs(nextLeft - candidate.TopLeft.X) < 6 || Math.Abs(nextLeft - candidate.BottomRight.X) < 7) && Math.Abs(top - candidate.TopLeft.Y) < 7)
                            {
                                group.Add(candidate);
                                contourList.Remove(candidate);
                                combined.Add(candidate);
                            }
                        }
                    }
                }
                // Groups of up to 8 boxes become one bounding box. Larger groups are cut into
                // pieces according to their count modulo 7, or otherwise kept as separate boxes.
                if (group.Count <= 8 && group.Count > 0) contourList.Add(BoundingRectangle(group));
                else if (group.Count > 8)
                {
                    List<Rect> chunk = new List<Rect>();
                    // With 14 boxes, the eighth member closes the first chunk of 7, and the last
                    // member closes the second chunk. The chunk is then empty, so the check after
                    // the branches adds nothing.
                    if (group.Count % 7 == 0)
                    {
                        foreach (var member in group)
                        {
                            if (chunk.Count < 7)
                            {
                                chunk.Add(member);
                                if (member == group.Last())
                                {
                                    splitRectangles.Add(BoundingRectangle(chunk));
                                    chunk.Clear();
                                }
                            }
                            else
                            {
                                splitRectangles.Add(BoundingRectangle(chunk));
                                chunk.Clear();
                                chunk.Add(member);
                            }
                        }
                    }
                    else if (group.Count % 7 == 1)
                    {
                        foreach (var member in group)
                        {
                            if (member != group.Last())
                            {
                                if (chunk.Count < 4) chunk.Add(member);
                                else
                                {
                                    splitRectangles.Add(BoundingRectangle(chunk));
                                    chunk.Clear(); chunk.Add(member);
                                }
                            }
                            else
                            {
                                if (chunk.Count < 7) chunk.Add(member);
                                else 
                                { 
                                    splitRectangles.Add(BoundingRectangle(chunk)); 
                                    chunk.Clear(); 
                                    chunk.Add(member); 
                                }
                            }
                        }
                    }
                    else if (group.Count % 7 == 4)
                    {
                        foreach (var member in group)
                        {
                            if (member != group.Last())
                            {
                                if (chunk.Count < 7) chunk.Add(member);
                                else 
                                { 
                                    splitRectangles.Add(BoundingRectangle(chunk)); 
                                    chunk.Clear(); 
                                    chunk.Add(member); 
                                }
                            }
                            else
                            {
                                if (chunk.Count < 4) chunk.Add(member);
                                else { splitRectangles.Add(BoundingRectangle(chunk)); chunk.Clear(); chunk.Add(member); }
                            }
                        }
                    }
                    else splitRectangles.AddRange(group);
                    // Bounds the open chunk left by the remainder-1 and remainder-4 paths. For
                    // other remainders the chunk stays empty and the members were already added
                    // back one by one.
                    if (chunk.Count > 0) splitRectangles.Add(BoundingRectangle(chunk));
                    // Group members were removed from contourList while grouping, so they return
                    // only in this split form.
                    contourList.AddRange(splitRectangles);
                }
            }
            return contourList.OrderBy(w => w.Y).ThenBy(q => q.X).ToList();
        }
        /// <summary>
        /// This function is used to find potential text blocks i.e. user interface elements
        /// </summary>
        /// <param name="contourList">List of the found contours.</param>
        /// <param name="imageMat">Image.</param>
        /// <returns>Combined contours.</returns>
        private static List<Rect> FindTextBlocks(List<Rect> contourList, Mat imageMat)
        {
            var textBlocks = new List<Rect>();
            // The drawing is done on a clone, so the caller's image is left unchanged.
            Mat maskedImage = imageMat.Clone();
            if (contourList.Count() > 0)
            {
                foreach (Rect contour in contourList)
                {
                    // Each box is padded by 6 px to the left and 2 px above, and its far corner
                    // lies 7 px wider and 6 px taller than the box from the clamped start. The
                    // filled white paint makes these areas background after the threshold and
                    // inversion in CreatePageContours.
                    int left = Math.Max(contour.X - 6, 0);
                    int top = Math.Max(contour.Y - 2, 0);
                    int width = contour.Width + 7;
                    int height = contour.Height + 6;
                    Point topLeft = new Point(left, top);
                    Point bottomRight = new Point(left + width, top + height);
                    Cv2.Rectangle(maskedImage, topLeft, bottomRight, new Scalar(255, 255, 255), -1, LineTypes.Link8, 0);
                }
            }
            var contourGroups = CreatePageContours(maskedImage);
            var regions = CreateContourRectangles(contourGroups);
            foreach (Rect region in regions)
            {
                // Regions grow 6 px up and left, and their size grows by 7 px, clamped so the
                // block stays inside the image.
                int left = Math.Max(region.X - 6, 0);
                int top = Math.Max(region.Y - 6, 0);
                int width = Math.Min(region.Width + 7, maskedImage.Width - left);
                int height = Math.Min(region.Height + 7, maskedImage.Height - top);
                Rect textBlock = new Rect(left, top, width, height);
                textBlocks.Add(textBlock);
            }
            // Blocks whose top-left corner is exactly (0,0), including those clamped there by the
            // padding, are dropped before oefbxn, and duplicates are removed afterwards.
            return oefbxn(textBlocks.Where(q => q.TopLeft != new Point(0, 0)).OrderBy(w => w.Y).ThenBy(q => q.X).ToList()).Distinct().ToList();
        }
        /// <summary>
        /// This function is used to create contours of the entire page.
        /// </summary>
        /// <param name="imageMat">Image.</param>
        /// <returns>List with combined contours.</returns>
        private static List<List<Point>> CreatePageContours(Mat imageMat)
        {
            // The BGR-to-gray conversion expects a three-channel colour image.
            Mat gray = imageMat.CvtColor(ColorConversionCodes.BGR2GRAY, 0); // Applying grayscale to image
            // Pixels brighter than 50 become white. After the inversion, only dark content is
            // foreground for contour tracing.
            Mat threshold = gray.Threshold(50.0, 255.0, ThresholdTypes.Binary); // Applying thershold to image
            Mat inverted = new Mat();
            Cv2.BitwiseNot(threshold, inverted, null); // Inverting the imageMat colors
            Point[][] contours;
            HierarchyIndex[] hierarchy;
            // External retrieval keeps outer outlines only, so holes inside glyphs add no points.
            inverted.FindContours(out contours, out hierarchy, RetrievalModes.External, ContourApproximationModes.ApproxTC89KCOS, null); // getting contours
            // The points of all contours are joined into one sequence in contour order, so a later
            // run can cross contour borders.
            List<Point> points = new List<Point>();
            for (int contourIndex = 0; contourIndex < contours.Length; contourIndex++)
            {
                for (int pointIndex = 0; pointIndex < contours[contourIndex].Length; pointIndex++)
                {
                    var point = contours[contourIndex][pointIndex];
                    points.Add(point);
                }
            }
            var groups = new List<List<Point>>();
            int groupLength = 0;
            double distance = 1;
            // The sequence is cut wherever two neighbouring points are more than 32 px apart.
            // groupLength counts the points of the open run that come before the current point.
            // For (0,0), (10,0), (50,0), the 40 px jump closes [(0,0), (10,0)], and the last point
            // forms its own run. With no points, the list returned is empty.
            for (int index = 0; index < points.Count(); index++)
            {
                var current = points[index];
                if (index < points.Count() - 1)
                {
                    var next = points[index + 1];
                    distance = Math.Sqrt(Math.Pow((next.X - current.X), 2) + Math.Pow((next.Y - current.Y), 2));
                }
                else
                {
                    // The final point always closes the open run, including itself.
                    var lastGroup = points.GetRange(index - groupLength, groupLength + 1);
                    groups.Add(lastGroup);
                    break;
                }
                if (distance > 32.0)
                {
                    var group = points.GetRange(index - groupLength, groupLength + 1);
                    groups.Add(group);
                    groupLength = 0;
                }
                else groupLength += 1;
            }
            return groups;
        }
        /// <summary>
        /// This function is used to merge grouped contour points into rectangles.
        /// </summary>
        /// <param name="contourGroups">List with combined contours.</param>
        /// <returns>List with combined rectangles.</returns>
        private static List<Rect> CreateContourRectangles(List<List<Point>> contourGroups)
        {
            var rectangles = new List<Rect>();
            for (int groupIndex = 0; groupIndex < contourGroups.Count(); groupIndex++)
            {
                // Runs of 7 points or fewer are treated as noise and skipped.
                if (contourGroups[groupIndex].Count() > 7)
                {
                    // The rotated minimum-area rectangle is turned back into an upright bounding
                    // box.
                    var bounds = Cv2.MinAreaRect(contourGroups[groupIndex]).BoundingRect();
                    rectangles.Add(bounds);
                }
            }
            var merged = new List<Rect>();
            int groupLength = 0;
            float horizontalGap = 38;
            float verticalGap = 38;
            // Neighbouring rectangles, compared by their top-left corners, stay in one group
            // unless they are more than 26.4 px apart both horizontally and vertically. Boxes in
            // one row therefore chain even when they are far apart sideways. For example, (100,50)
            // and (110,60) join, and a jump to (200,200) closes that group.
            for (int index = 0; index < rectangles.Count; index++)
            {
                int left = rectangles[index].TopLeft.X;
                int top = rectangles[index].TopLeft.Y;
                if (index < rectangles.Count() - 1)
                {
                    int nextLeft = rectangles[index + 1].TopLeft.X;
                    int nextTop = rectangles[index + 1].TopLeft.Y;
                    horizontalGap = Math.Abs(left - nextLeft);
                    verticalGap = Math.Abs(top - nextTop);
                }
                else
                {
                    var lastCorners = rectangles.GetRange(index - groupLength, groupLength + 1).Select(w => w.Location).ToList();
                    lastCorners.AddRange(rectangles.GetRange(index - groupLength, groupLength + 1).Select(w => w.BottomRight).ToList());
                    var lastArea = Cv2.MinAreaRect(lastCorners);
                    merged.Add(lastArea.BoundingRect());
                }
                if (horizontalGap > 26.4f && verticalGap > 26.4f)
                {
                    var corners = rectangles.GetRange(index - groupLength, groupLength + 1).Select(w => w.Location).ToList();
                    corners.AddRange(rectangles.GetRange(index - groupLength, groupLength + 1).Select(w => w.BottomRight).ToList());
                    var area = Cv2.MinAreaRect(corners);
                    merged.Add(area.BoundingRect());
                    groupLength = 0;
                }
                else groupLength += 1;
            }
            // The second OrderBy re-sorts by X. Because LINQ ordering is stable, boxes with equal
            // X keep their Y order.
            return merged.OrderBy(w => w.Y).OrderBy(q => q.X).ToList();
        }
    }
}
