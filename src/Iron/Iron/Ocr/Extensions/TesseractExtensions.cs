/*
 * Turns groups of OpenCV bounding rectangles into a list of text-region boxes for one image.
 * filterContours handles each group in one of three ways. A lone box is kept, and a small group
 * covering little of the image becomes its bounding box. A larger group is split by splitContour
 * and walked box by box, merging members by width, height-ratio and row tests. Members are removed
 * from the group as they are emitted, so the shrinking group is the state that later steps, the
 * bounding-box recomputation and the final leftover merge all read. The private helpers compute
 * bounding boxes, summed heights, column tests and row merges, and the result passes through
 * removeInnerContours and Distinct.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OpenCvSharp;
using System;
using Point = OpenCvSharp.Point;
using Size = OpenCvSharp.Size;
namespace Iron.Ocr.Extensions
{
    internal partial class TesseractExtensions
    {
        /// <summary>
        /// Each group must hold at least one Rect, since MergeRectangles takes First of it. Groups
        /// with more than eight members, or covering a quarter or more of the image, are broken
        /// down further. Their members are removed as they are emitted, which is why the loops
        /// re-check the group count and recompute its bounding box.
        /// </summary>
        private static List<Rect> filterContours(Mat imgcopy, List<List<Rect>> mergedContours)
        {
            // Used only for the share of the image a group's bounding box covers; e.g. a 200x100
            // box on a 1000x800 image gives 20000/800000 = 0.025.
            double imgArea = imgcopy.Width * imgcopy.Height;
            List<Rect> filteredContours = new List<Rect>();

            foreach (List<Rect> contourGroup in mergedContours)
            {
                var mergedBoundingRect = MergeRectangles(contourGroup);
                double contourArea = mergedBoundingRect.Width * mergedBoundingRect.Height;
                double areaRatio = contourArea / imgArea;
                // Single contour will not be merged and wont have any mergedContours
                if (contourGroup.Count() == 1)
                    filteredContours.Add(contourGroup.First());
                else if (contourGroup.Count() <= 8 && areaRatio < 0.25)
                {
                    // A group of two to eight boxes whose bounding box covers under 25% of the
                    // image is emitted as that single bounding box.
                    Rect mergedContour = new Rect(mergedBoundingRect.TopLeft.X, mergedBoundingRect.TopLeft.Y, mergedBoundingRect.Width, mergedBoundingRect.Height);
                    filteredContours.Add(mergedContour);
                }
                else
                {
                    // The group is split into parts that are walked in order, but every removal
                    // below comes out of contourGroup, which all parts share.
                    var splittedContours = splitContour(contourGroup);

                    foreach (List<Rect> contours in splittedContours)
                    {
                        // Once earlier parts have emitted every member, the remaining parts are
                        // skipped; MergeRectangles would otherwise get an empty list.
                        if (contourGroup.Count() == 0)
                            break;
                        // Tests whether the part's leftmost box and what remains of the group form
                        // a stack spanning the group's height; it is recomputed per item below as
                        // the group shrinks.
                        bool isHorizontalMerge = checkColumnMerge(contours, contourGroup, mergedBoundingRect.Height);
                        List<Rect> mergeList = new List<Rect>();
                        // Both lists live for one part: wordSearchList collects one candidate list
                        // per narrow item, and mergeList holds boxes waiting to become one output
                        // box.
                        List<List<Rect>> wordSearchList = new List<List<Rect>>();
                        mergedBoundingRect = MergeRectangles(contourGroup);
                        List<Rect> children = new List<Rect>();
                        foreach (var item in contours)
                        {
                            double width = item.Width;
                            double height = item.Height;
                            double heightRatio = height / mergedBoundingRect.Height;
                            // Items more than 4 pixels narrower than the group's current bounding
                            // box take this branch, and the rest go to the else branch; with a
                            // bounding width of 300, a 295-wide item lands here and a 296-wide one
                            // does not.
                            if (width < mergedBoundingRect.Width && mergedBoundingRect.Width - width > 4)
                            {
                                double currentHeightRatio = 0;
                                double currentYRatio = 0;
                                if (contourGroup.Count() == 0)
                                    continue;
                                mergedBoundingRect = MergeRectangles(contourGroup);
                                isHorizontalMerge = checkColumnMerge(contours, contourGroup, mergedBoundingRect.Height);
                                // Members whose right edge is at or left of the item's horizontal
                                // midpoint, using integer half-width; an item at X 100 with width
                                // 61 gives a cutoff of 130.
                                List<Rect> innerMergeList = contourGroup.Where(x => x.X + x.Width <= item.X + item.Width / 2).ToList();
                                // With exactly one such member, members reaching to or past the
                                // midpoint are added. If that yields more than one box, they merge
                                // with anything already pending into one output box and leave the
                                // group.
                                if (innerMergeList.Count == 1)
                                {
                                    innerMergeList.AddRange(contourGroup.Where(x => x.X + x.Width >= item.X + item.Width / 2));
                                    if (innerMergeList.Count > 1)
                                    {
                                        mergeList.AddRange(innerMergeList);
                                        var innerMergedContour = calculateMergedSize(mergeList);
                                        filteredContours.Add(innerMergedContour);
                                        foreach (var mergedContour in innerMergeList)
                                        {
                                            contourGroup.Remove(mergedContour);
                                        }
                                        mergeList.Clear();
                                        continue;
                                    }
                                    else
                                    {
                                        // Only the single left box exists, so it becomes a
                                        // candidate, and currentHeightRatio is the candidates'
                                        // summed bounding heights over the group height.
                                        wordSearchList.Add(innerMergeList);
                                        mergeList.AddRange(innerMergeList);
                                        // Candidate lists with bounding heights 20 and 30 in a
                                        // 200-high group give sumHeightX 50 and a ratio of 0.25.
                                        var (_, sumHeightX) = CalculateWidthHeightRatios(wordSearchList);
                                        currentYRatio = sumHeightX;
                                        currentHeightRatio = currentYRatio / mergedBoundingRect.Height;
                                    }
                                }
                                else if(innerMergeList.Count() > 1)
                                {
                                    wordSearchList.Add(innerMergeList);
                                    mergeList.AddRange(innerMergeList);
                                    var (_, sumHeightX) = CalculateWidthHeightRatios(wordSearchList);
                                    currentYRatio = sumHeightX;
                                    currentHeightRatio = currentYRatio / mergedBoundingRect.Height;
                                }

                                // In row layout nothing is emitted until every item of the part
                                // has produced a candidate list. mergeHorazontalContours then cuts
                                // the pending boxes into rows, using the first item's candidates
                                // as row markers, and continue skips the height-ratio branches.
                                if (isHorizontalMerge)
                                {
                                    if (item == contours.First())
                                    {
                                        // children is the same list object as the first entry of
                                        // wordSearchList, not a copy, so clearing children also
                                        // empties that entry.
                                        children = wordSearchList.FirstOrDefault() ?? new List<Rect>();
                                    }
                                    if (wordSearchList.Count() == contours.Count())
                                    {
                                        var n = mergeHorazontalContours(mergeList, children);
                                        filteredContours.AddRange(n);
                                        foreach (var wList in wordSearchList)
                                        {
                                            foreach (var wordSearch in wList)
                                            {
                                                contourGroup.Remove(wordSearch);
                                            }
                                        }
                                        children.Clear();
                                        mergeList.Clear();
                                    }
                                    continue;
                                }
                                else if (currentHeightRatio >= 0.26 && innerMergeList.Count() <= 8)
                                {
                                    // Candidates reaching at least 0.26 of the group height are
                                    // moved to mergeList and taken out of the group.
                                    foreach (var mergedContour in wordSearchList)
                                    {
                                        mergeList.AddRange(mergedContour);
                                        foreach (var mergedContour0 in mergedContour)
                                            contourGroup.Remove(mergedContour0);
                                    }
                                    if (contours.Count() > 1)
                                    {
                                        // On the second-to-last item the merge is held back, so
                                        // the pending boxes carry over to the last item.
                                        if (item == contours[contours.Count() - 2])
                                            continue;
                                    }
                                    // Otherwise the pending boxes become one output box and both
                                    // lists restart empty.
                                    var horMergedContour = calculateMergedSize(mergeList);
                                    filteredContours.Add(horMergedContour);
                                    mergeList.Clear();
                                    wordSearchList.Clear();
                                }
                                else if (currentHeightRatio > 0.2 && mergeList.Count() > 8)
                                {
                                    // This branch needs more than eight pending boxes at over 0.2
                                    // of the height. A part where every item produced a candidate
                                    // list is cut into rows, and a single-item part is left alone.
                                    // When only one candidate list exists, its boxes are emitted
                                    // unmerged.
                                    if (wordSearchList.Count() == contours.Count())
                                    {
                                        if (contours.Count() != 1)
                                        {
                                            children = wordSearchList.First();
                                            var n = mergeHorazontalContours(mergeList, children);
                                            filteredContours.AddRange(n);
                                            foreach (var wList in wordSearchList)
                                            {
                                                foreach (var wordSearch in wList)
                                                {
                                                    contourGroup.Remove(wordSearch);
                                                }
                                            }
                                            children.Clear();
                                            mergeList.Clear();
                                            // AddRange has already copied n into filteredContours,
                                            // so clearing it leaves the output intact.
                                            n.Clear();
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else if (wordSearchList.Count() == 1)
                                    {
                                        List<Rect> wordSearch = wordSearchList.First();
                                        filteredContours.AddRange(wordSearch);
                                        foreach (var removedContour in wordSearch)
                                        {
                                            contourGroup.Remove(removedContour);
                                        }
                                        mergeList.Clear();
                                        wordSearchList.Clear();
                                    }
                                }
                                else if (item == contours.Last())
                                {
                                    // At the part's last narrow item, whatever is still pending is
                                    // flushed as one box and removed from the group.
                                    if (mergeList.Count() > 0)
                                    {
                                        var y = calculateMergedSize(mergeList);
                                        filteredContours.Add(y);
                                        foreach (var removedContours in mergeList)
                                        {
                                            contourGroup.Remove(removedContours);
                                        }
                                        mergeList.Clear();
                                        wordSearchList.Clear();
                                    }
                                }
                            }
                            else
                            {
                                // A near-full-width item taller than a quarter of the group's
                                // height stands as its own box, and shorter ones are collected; in
                                // a 200-high group a 60-high item (0.3) stands alone and a 40-high
                                // one (0.2) is collected.
                                if (heightRatio > 0.25)
                                {
                                    filteredContours.Add(item);
                                    contourGroup.Remove(item);
                                }
                                else
                                {
                                    mergeList.Add(item);
                                    contourGroup.Remove(item);
                                    // The same merged box can be added both here and by the check
                                    // below without mergeList being cleared between them; the
                                    // Distinct on the result keeps one copy.
                                    if (item == contours.Last())
                                    {
                                        contourGroup.Remove(item);
                                        if (mergeList.Count() > 0)
                                        {
                                            var z = calculateMergedSize(mergeList);
                                            filteredContours.Add(z);
                                        }
                                    }
                                }
                                // When the part ends on a near-full-width item, boxes still
                                // pending, including those left by narrow items, are flushed as
                                // one box.
                                if (item == contours.Last() && mergeList.Count() > 0)
                                {
                                    var x = calculateMergedSize(mergeList);
                                    filteredContours.Add(x);
                                    mergeList.Clear();
                                }
                            }
                        }
                        // Merge the remaining contours after completing the for loop
                        if (contours == splittedContours.Last() && contourGroup.Count() > 0)
                        {
                            // Only members still in the group form this final box; anything
                            // pending in mergeList is discarded first.
                            mergeList.Clear();
                            mergeList.AddRange(contourGroup);
                            contourGroup.Clear();
                            var remainingMerge = calculateMergedSize(mergeList);
                            filteredContours.Add(remainingMerge);
                            mergeList.Clear();
                            wordSearchList.Clear();
                        }

                    }
                }
            }

            // Distinct keeps one of each set of rectangles equal in position and size.
            return removeInnerContours(filteredContours, imgcopy).Distinct().ToList();
        }

        /// <summary>
        /// Takes the smallest left and top and the largest right and bottom edges. Boxes
        /// (10,20,30,40) and (50,10,20,20) have right edges 40 and 70 and bottoms 60 and 30, giving
        /// Rect(10,10,60,50). An empty list throws, since First and Last need an element.
        /// </summary>
        private static Rect MergeRectangles(List<Rect> rectangles)
        {
            var leftTopX = rectangles.OrderBy(x => x.TopLeft.X).First().TopLeft.X;
            var leftTopY = rectangles.OrderBy(x => x.TopLeft.Y).First().TopLeft.Y;
            var rightBottomX = rectangles.OrderBy(x => x.BottomRight.X).Last().BottomRight.X;
            var rightBottomY = rectangles.OrderBy(x => x.BottomRight.Y).Last().BottomRight.Y;
            var width = rightBottomX - leftTopX;
            var height = rightBottomY - leftTopY;
            return new Rect(leftTopX, leftTopY, width, height);
        }

        /// <summary>
        /// Keeps boxes whose X is at or right of the leftmost box of positive width, dropping
        /// zero-width boxes left of it. If no box has positive width, FirstOrDefault yields a
        /// default Rect and minX is 0.
        /// </summary>
        private static List<Rect> checkWordSearch(List<Rect> innerMerge)
        {
            var minX = innerMerge.Where(x => x.Width > 0).OrderBy(x => x.TopLeft.X).FirstOrDefault().X;
            List<Rect> searchList = innerMerge.Where(x => x.X >= minX).ToList();
            return searchList;
        }
        /// <summary>
        /// True when the boxes of contourGroup lying at or above the leftmost box of
        /// filteredContours span the given height to within 4 pixels, e.g. a height of 100 and a
        /// span of 97. Fewer than two qualifying members give false.
        /// </summary>
        private static bool checkColumnMerge(List<Rect> filteredContours, List<Rect> contourGroup, double height)
        {
            // Despite its name, this holds the top Y of the leftmost box in filteredContours; ties
            // on X go to the earlier box. searchArea keeps group members whose top is at or above
            // it.
            double largestRectMinX = filteredContours.OrderBy(x => x.TopLeft.X).First().TopLeft.Y;
            List<Rect> searchArea = contourGroup.Where(x => x.TopLeft.Y <= largestRectMinX).ToList();
            if (searchArea.Count <= 1)
                return false;
            // minX and maxX are the top and bottom edges of the search area, so rectHeight is its
            // vertical span.
            int minX = searchArea.OrderBy(x => x.TopLeft.Y).First().TopLeft.Y;
            int maxX = searchArea.OrderBy(x => x.BottomRight.Y).Last().BottomRight.Y;

            double rectHeight = maxX - minX;

            // The test is strict: a span of 96 against a height of 100 differs by exactly 4 and
            // gives false.
            if (Math.Abs(height - rectHeight) < 4)
                return true;
            return false;
        }

        /// <summary>
        /// Gives the same bounding box as MergeRectangles; the double intermediates hold integer
        /// differences, so the cast back to int loses nothing. An empty list throws.
        /// </summary>
        private static Rect calculateMergedSize(List<Rect> rectList)
        {
            int minX = rectList.OrderBy(x => x.TopLeft.X).First().TopLeft.X;
            int minY = rectList.OrderBy(x => x.TopLeft.Y).First().TopLeft.Y;
            int maxX = rectList.OrderBy(x => x.BottomRight.X).Last().BottomRight.X;
            int maxY = rectList.OrderBy(x => x.BottomRight.Y).Last().BottomRight.Y;

            double rectWidth = maxX - minX;
            double rectHeight = maxY - minY;

            return new Rect(minX, minY, (int)rectWidth, (int)rectHeight);
        }

        /// <summary>
        /// Takes each inner list's bounding box and returns the mean width and the plain sum, not
        /// the mean, of the heights; boxes 30x10 and 50x14 give (40, 24). An empty outer list
        /// yields a NaN width from 0/0, and filterContours reads only the height sum.
        /// </summary>
        private static (double, double) CalculateWidthHeightRatios(List<List<Rect>> lists)
        {
            double sumWidthRatio = 0;
            double sumHeightRatio = 0;
            int totalLists = 0;

            foreach (List<Rect> list in lists)
            {
                int minX = list.OrderBy(x => x.TopLeft.X).First().TopLeft.X;
                int minY = list.OrderBy(x => x.TopLeft.Y).First().TopLeft.Y;
                int maxX = list.OrderBy(x => x.BottomRight.X).Last().BottomRight.X;
                int maxY = list.OrderBy(x => x.BottomRight.Y).Last().BottomRight.Y;

                double rectWidth = maxX - minX;
                double rectHeight = maxY - minY;

                sumWidthRatio += rectWidth;
                sumHeightRatio += rectHeight;
                totalLists += 1;
            }

            double averageRatio = sumWidthRatio / totalLists;
            return (averageRatio, sumHeightRatio);
        }

        /// <summary>
        /// For each child, in the order sortContours leaves them, every remaining box whose top is
        /// at or above the child's top is merged into one rectangle. Used boxes are removed from
        /// mergeList, which is the caller's list, so each lands in at most one row. A child with
        /// nothing above it adds no row, and boxes below the last child's top stay in mergeList.
        /// </summary>
        private static List<Rect> mergeHorazontalContours(List<Rect> mergeList, List<Rect> children)
        {
            List<Rect> filtered = new List<Rect>();
            sortContours(children);
            sortContours(mergeList);
            foreach (var contour in children)
            {
                List<Rect> innerMergeList = mergeList.Where(x => x.TopLeft.Y <= contour.TopLeft.Y).ToList();
                if (innerMergeList.Count > 0)
                {
                    Rect mergedContour = mergeContours(innerMergeList);
                    foreach (var merged in innerMergeList)
                    {
                        mergeList.Remove(merged);
                    }
                    filtered.Add(mergedContour);
                }
            }
            return filtered;
        }
    }
}
