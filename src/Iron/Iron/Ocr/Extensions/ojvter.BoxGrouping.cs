/*
 * Reduces groups of dkr rectangles to a flat list of merged boxes. cwpesn walks each group and
 * handles it one of three ways: it keeps the group's first rectangle, it takes the group's
 * bounding box, or it splits the group with cwpesp and builds line boxes item by item. Consumed
 * rectangles are removed from the caller's group lists as it goes, so cwpeso is recalled to
 * rebuild the group's bounding box after those removals. Line and row boxes come from cwpess,
 * cwpest, cwpesu and cwpesr. The collected boxes are passed to cwpesx with the image and then
 * deduplicated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenCvSharp;

namespace Iron.Ocr.Extensions
{
    internal partial class ojvter
    {
        private static List<dkr> cwpesn(djr image, List<List<dkr>> groups)
        {
            // The image area is the denominator for num, the fraction of the image covered by a
            // group's bounding box; the product is taken in int before widening to double.
            double maxArea = image.Width * image.Height;
            List<dkr> filteredRectangles = new List<dkr>();
            foreach (List<dkr> group in groups)
            {
                // slope is the bounding box of the whole group, built by cwpeso from the extreme
                // corners of its members.
                dkr slope = cwpeso(group);
                double area = slope.Width * slope.Height;
                double num = area / maxArea;
                // Group sizes are compared with counts returned by ojvtzi.wdvcwd, and the area
                // fraction with a threshold from ojvtzi.wdvcwg.
                if (group.Count() == ojvtzi.wdvcwd(1))
                {
                    filteredRectangles.Add(group.First());
                }
                else if (group.Count() <= ojvtzi.wdvcwd(7) && num < ojvtzi.wdvcwg(26))
                {
                    // A fresh rectangle is built from the bounding box fields rather than adding
                    // slope itself.
                    dkr rect = new dkr(slope.TopLeft.X, slope.TopLeft.Y, slope.Width, slope.Height);
                    filteredRectangles.Add(rect);
                }
                else
                {
                    // The sub-lists from cwpesp are separate lists, so removing rectangles from
                    // group below does not disturb iteration over items.
                    List<List<dkr>> skewedGroups = cwpesp(group);
                    foreach (List<dkr> items in skewedGroups)
                    {
                        // cwpesr compares the vertical span of group members below the sub-list's
                        // top row with the group's bounding height.
                        bool isVertSkewed = cwpesr(items, group, slope.Height);
                        List<dkr> lines = new List<dkr>();
                        List<List<dkr>> singleItems = new List<List<dkr>>();
                        // Recomputed because earlier sub-lists may already have removed members
                        // from group. cwpeso needs a non-empty group here.
                        slope = cwpeso(group);
                        List<dkr> nextStartOfLine = new List<dkr>();
                        foreach (dkr item in items)
                        {
                            double width = item.Width;
                            double height = item.Height;
                            // The item's height as a fraction of the current group height; the
                            // full-width branch below uses it to decide whether an item stands
                            // alone.
                            double actualHeight = height / slope.Height;
                            // Items narrower than the group box by more than the wdvcwg(4) margin
                            // go through line building; wider items go to the else branch.
                            if (width < slope.Width && slope.Width - width > ojvtzi.wdvcwg(4))
                            {
                                // Both values stay at this default unless a row is found below, so
                                // gRatio tests in later branches use it for items with no row.
                                double lineHeight = ojvtzi.wdvcwg(1);
                                double gRatio = ojvtzi.wdvcwg(1);
                                slope = cwpeso(group);
                                isVertSkewed = cwpesr(items, group, slope.Height);
                                // The band below the item is half the item's height. The band
                                // above also uses half the item's height.
                                List<dkr> inline = (from f in @group
                                                    where f.TopLeft.Y > item.TopLeft.Y - item.Height / ojvtzi.wdvcwd(2) && f.TopLeft.Y < item.TopLeft.Y + item.Height / ojvtzi.wdvcwd(2)
                                                    select f).ToList();
                                // inline holds group members whose top edge lies in a band around
                                // the item's top, which includes the item itself while it is still
                                // in group.
                                if (inline.Count() == ojvtzi.wdvcwd(1))
                                {
                                    // Adds right-hand neighbours whose left edge starts within a
                                    // fraction of the group width past the item's right edge and
                                    // whose bottom edge is within a fraction of the group height
                                    // of the item's bottom.
                                    inline.AddRange((from f in @group
                                                     where (f.TopLeft.Y >= item.TopLeft.Y - (int)Math.Round((double)slope.Height / ojvtzi.wdvcwd(2)) || f.TopLeft.Y <= item.TopLeft.Y + (int)Math.Round((double)slope.Height / ojvtzi.wdvcwd(2))) && f.TopLeft.X > item.TopLeft.X && f.TopLeft.X - item.BottomRight.X < (int)Math.Round(slope.Width / ojvtzi.wdvcwg(26)) && Math.Abs(item.BottomRight.Y - f.BottomRight.Y) < (int)Math.Round(slope.Height / ojvtzi.wdvcwg(26))
                                                     select f).ToList());
                                    // When neighbours were found, they are merged with cwpess into
                                    // one box, removed from group, and continue moves on to the
                                    // next item without touching the state below.
                                    if (inline.Count > ojvtzi.wdvcwd(1))
                                    {
                                        lines.AddRange(inline);
                                        dkr line2 = cwpess(lines);
                                        filteredRectangles.Add(line2);
                                        foreach (dkr t in inline)
                                        {
                                            group.Remove(t);
                                        }
                                        lines.Clear();
                                        continue;
                                    }
                                    // No neighbour joined, so the band is recorded as a row.
                                    // lineHeight from cwpest is the summed height of all recorded
                                    // rows plus its starting value, and gRatio scales that to the
                                    // group height.
                                    singleItems.Add(inline);
                                    lines.AddRange(inline);
                                    lineHeight = cwpest(singleItems).lineHeight;
                                    gRatio = lineHeight / slope.Height;
                                }
                                else if (inline.Count() > ojvtzi.wdvcwd(1))
                                {
                                    // A band with several members is recorded directly as a row,
                                    // with the same height ratio computed.
                                    singleItems.Add(inline);
                                    lines.AddRange(inline);
                                    lineHeight = cwpest(singleItems).lineHeight;
                                    gRatio = lineHeight / slope.Height;
                                }
                                // In the skewed case, the first item's row becomes the row starts.
                                // Once every item has contributed a row, cwpesu turns each start
                                // into one box.
                                if (isVertSkewed)
                                {
                                    if (item == items.First())
                                    {
                                        nextStartOfLine = singleItems.First();
                                    }
                                    if (singleItems.Count() == items.Count())
                                    {
                                        List<dkr> lastLine = cwpesu(lines, nextStartOfLine);
                                        filteredRectangles.AddRange(lastLine);
                                        foreach (List<dkr> line in singleItems)
                                        {
                                            foreach (dkr r in line)
                                            {
                                                group.Remove(r);
                                            }
                                        }
                                        // nextStartOfLine is the same list object as the first
                                        // entry of singleItems, so clearing it also empties that
                                        // row.
                                        nextStartOfLine.Clear();
                                        lines.Clear();
                                    }
                                }
                                else if (gRatio >= ojvtzi.wdvcwg(27) && inline.Count() <= ojvtzi.wdvcwd(7))
                                {
                                    foreach (List<dkr> otherBlocks in singleItems)
                                    {
                                        lines.AddRange(otherBlocks);
                                        foreach (dkr otherBlock in otherBlocks)
                                        {
                                            group.Remove(otherBlock);
                                        }
                                    }
                                    // The box is skipped only when the item sits at index Count
                                    // minus wdvcwd(4) of a larger sub-list; lines and singleItems
                                    // then carry over to the next item.
                                    if (items.Count() <= ojvtzi.wdvcwd(1) || item != items[items.Count() - ojvtzi.wdvcwd(4)])
                                    {
                                        dkr singleItem = cwpess(lines);
                                        filteredRectangles.Add(singleItem);
                                        lines.Clear();
                                        singleItems.Clear();
                                    }
                                }
                                else if (gRatio > ojvtzi.wdvcwg(25) && lines.Count() > ojvtzi.wdvcwd(7))
                                {
                                    // Rows are resolved through cwpesu only once every item has
                                    // produced one and the sub-list size differs from wdvcwd(1).
                                    if (singleItems.Count() == items.Count())
                                    {
                                        if (items.Count() != ojvtzi.wdvcwd(1))
                                        {
                                            nextStartOfLine = singleItems.First();
                                            List<dkr> lastLine = cwpesu(lines, nextStartOfLine);
                                            filteredRectangles.AddRange(lastLine);
                                            foreach (List<dkr> line2 in singleItems)
                                            {
                                                foreach (dkr item2 in line2)
                                                {
                                                    group.Remove(item2);
                                                }
                                            }
                                            nextStartOfLine.Clear();
                                            lines.Clear();
                                            lastLine.Clear();
                                        }
                                    }
                                    else if (singleItems.Count() == ojvtzi.wdvcwd(1))
                                    {
                                        // With exactly the wdvcwd(1) count of rows, that row's
                                        // rectangles are added unmerged rather than as one
                                        // bounding box.
                                        List<dkr> startLine = singleItems.First();
                                        filteredRectangles.AddRange(startLine);
                                        foreach (dkr r2 in startLine)
                                        {
                                            group.Remove(r2);
                                        }
                                        lines.Clear();
                                        singleItems.Clear();
                                    }
                                }
                                else if (item == items.Last() && lines.Count() > ojvtzi.wdvcwd(0))
                                {
                                    // At the last item, whatever is still pending in lines is
                                    // merged into one box so it is not lost when the sub-list
                                    // ends.
                                    dkr lastWord = cwpess(lines);
                                    filteredRectangles.Add(lastWord);
                                    foreach (dkr line3 in lines)
                                    {
                                        group.Remove(line3);
                                    }
                                    lines.Clear();
                                    singleItems.Clear();
                                }
                            }
                            else
                            {
                                // A full-width item whose height ratio passes the wdvcwg(26)
                                // threshold is kept as its own rectangle; shorter ones accumulate
                                // into lines.
                                if (actualHeight > ojvtzi.wdvcwg(26))
                                {
                                    filteredRectangles.Add(item);
                                    group.Remove(item);
                                }
                                else
                                {
                                    lines.Add(item);
                                    group.Remove(item);
                                    if (item == items.Last())
                                    {
                                        group.Remove(item);
                                        if (lines.Count() > ojvtzi.wdvcwd(0))
                                        {
                                            // On the last item, the accumulated full-width items
                                            // are merged. The flush just below can then emit the
                                            // same box again, because lines is not cleared here.
                                            dkr nextRectangle = cwpess(lines);
                                            filteredRectangles.Add(nextRectangle);
                                        }
                                    }
                                }
                                if (item == items.Last() && lines.Count() > ojvtzi.wdvcwd(0))
                                {
                                    dkr line4 = cwpess(lines);
                                    filteredRectangles.Add(line4);
                                    lines.Clear();
                                }
                            }
                        }
                        // After the last sub-list, any group members no earlier branch consumed
                        // are merged into one final box and the group is emptied.
                        if (items == skewedGroups.Last() && group.Count() > ojvtzi.wdvcwd(0))
                        {
                            lines.Clear();
                            lines.AddRange(group);
                            group.Clear();
                            dkr lastLine2 = cwpess(lines);
                            filteredRectangles.Add(lastLine2);
                            lines.Clear();
                            singleItems.Clear();
                        }
                    }
                }
            }
            // Distinct relies on dkr's equality to drop repeated boxes, such as the ones emitted
            // twice at the end of a sub-list.
            return cwpesx(filteredRectangles, image).Distinct().ToList();
        }

        private static dkr cwpeso(List<dkr> group)
        {
            // Each extreme comes from sorting and taking the first or last element, so an empty
            // group throws. Example: (2,3)-(10,8) and (5,1)-(7,12) give x 2, y 1, width 8, height
            // 11.
            int minX = group.OrderBy((dkr f) => f.TopLeft.X).First().TopLeft.X;
            int minY = group.OrderBy((dkr f) => f.TopLeft.Y).First().TopLeft.Y;
            int maxX = group.OrderBy((dkr f) => f.BottomRight.X).Last().BottomRight.X;
            int maxY = group.OrderBy((dkr f) => f.BottomRight.Y).Last().BottomRight.Y;
            int width = maxX - minX;
            int height = maxY - minY;
            return new dkr(minX, minY, width, height);
        }

        private static List<List<dkr>> cwpesp(List<dkr> global)
        {
            // Groups whose size is not above wdvcwd(1) return an empty list, so cwpesn's loop over
            // sub-lists does nothing for them.
            List<List<dkr>> skewed = new List<List<dkr>>();
            if (global.Count() > ojvtzi.wdvcwd(1))
            {
                // cwpesq first drops the rectangles aligned on the leftmost column, and lastItem
                // is the final entry of that filtered list.
                List<dkr> items = cwpesq(global);
                List<dkr> remainingItems = new List<dkr>(items);
                dkr lastItem = remainingItems[remainingItems.Count() - ojvtzi.wdvcwd(1)];
                foreach (dkr item in items)
                {
                    List<dkr> starting = new List<dkr>();
                    List<dkr> skewedLine = new List<dkr>();
                    // The scan runs over a snapshot so that matched rectangles can be removed from
                    // remainingItems mid-loop; a removed rectangle is not offered to later outer
                    // items.
                    foreach (dkr remaining in remainingItems.ToList())
                    {
                        dkr actual = item;
                        dkr relative;
                        dkr compare2 = remaining;
                        relative = actual;
                        int distance = relative.Width - compare2.Width;
                        // Rectangles whose width differs from the current item's by less than
                        // wdvcwd(14) join starting. The item matches itself with a difference of
                        // zero while it is still remaining.
                        if (Math.Abs(distance) < ojvtzi.wdvcwd(14))
                        {
                            // A lone buffered non-match sitting between matches is pulled into the
                            // current sub-list instead of being left behind.
                            if (skewedLine.Count() == ojvtzi.wdvcwd(1))
                            {
                                starting.Add(skewedLine.First());
                                remainingItems.Remove(skewedLine.First());
                                skewedLine.Clear();
                            }
                            starting.Add(compare2);
                            remainingItems.Remove(compare2);
                            // A sub-list is only emitted once the scan reaches lastItem, either as
                            // a match or as a non-match once starting has members.
                            if (compare2 == lastItem && global.Count() > ojvtzi.wdvcwd(0))
                            {
                                skewed.Add(starting);
                                remainingItems.Remove(relative);
                            }
                        }
                        else
                        {
                            if (starting.Count() > ojvtzi.wdvcwd(1))
                            {
                                // Non-matches are buffered only after starting holds more than
                                // wdvcwd(1) members.
                                skewedLine.Add(compare2);
                            }
                            if (starting.Count() > ojvtzi.wdvcwd(0) && compare2 == lastItem)
                            {
                                skewed.Add(starting);
                                remainingItems.Remove(relative);
                                break;
                            }
                        }
                    }
                }
            }
            return skewed;
        }

        private static List<dkr> cwpesq(List<dkr> entries)
        {
            // startColumn is the X of the smallest-left-edge rectangle among those not at the
            // maximum left edge. Every entry whose TopLeft.X equals that value is then filtered
            // out.
            int startColumn = (from f in entries.Where((dkr f) => f.TopLeft.X < entries.Max((dkr k) => k.TopLeft.X)).OrderBy((dkr f) => f.TopLeft.X)
                               select f).FirstOrDefault().X;
            List<dkr> list = (from f in entries
                              where f.TopLeft.X != startColumn
                              select f).ToList();
            return list;
        }

        private static bool cwpesr(List<dkr> listOne, List<dkr> listTwo, double width)
        {
            // The top row is identified by the topmost rectangle of listOne. Every listTwo member
            // sharing that exact top Y is excluded from the span.
            dkr startPoint = (from f in listOne.OrderBy((dkr k) => k.TopLeft.Y)
                              select f).First();
            List<dkr> list = (from f in listTwo
                              where f.TopLeft.Y != startPoint.TopLeft.Y
                              select f).ToList();
            // When the remainder has the wdvcwd(1) count, the result comes from testing wdvcwd(0)
            // against zero rather than from any span comparison.
            if (list.Count == ojvtzi.wdvcwd(1))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
            int minYMainAxis = (from f in list.OrderBy((dkr f) => f.TopLeft.Y)
                                select f).First().TopLeft.Y;
            int maxYMainAxis = (from f in list.OrderBy((dkr f) => f.BottomRight.Y)
                                select f).Last().BottomRight.Y;
            double height = maxYMainAxis - minYMainAxis;
            // The width parameter receives a height from cwpesn, and the result depends on whether
            // it and the remainder's vertical span differ by less than wdvcwg(28).
            if (Math.Abs(width - height) < ojvtzi.wdvcwg(28))
            {
                return ojvtzi.wdvcwd(1) != 0;
            }
            return ojvtzi.wdvcwd(0) != 0;
        }

        private static dkr cwpess(List<dkr> line)
        {
            // This is the same union box as cwpeso, computed through double and cast back, so a
            // line of rectangles becomes one bounding rectangle.
            int minXMainAxis = (from f in line.OrderBy((dkr f) => f.TopLeft.X)
                                select f).First().TopLeft.X;
            int minYMainAxis = (from f in line.OrderBy((dkr f) => f.TopLeft.Y)
                                select f).First().TopLeft.Y;
            int maxXMainAxis = (from f in line.OrderBy((dkr f) => f.BottomRight.X)
                                select f).Last().BottomRight.X;
            int maxYMainAxis = (from f in line.OrderBy((dkr f) => f.BottomRight.Y)
                                select f).Last().BottomRight.Y;
            double width = maxXMainAxis - minXMainAxis;
            double height = maxYMainAxis - minYMainAxis;
            return new dkr(minXMainAxis, minYMainAxis, (int)width, (int)height);
        }

        private static (double lineWidth, double lineHeight) cwpest(List<List<dkr>> lineGroups)
        {
            // lineWidth and lineHeight start at wdvcwg(1), not zero. Two rows 10 and 12 tall give
            // lineHeight wdvcwg(1) plus 22.
            double lineWidth = ojvtzi.wdvcwg(1);
            double lineHeight = ojvtzi.wdvcwg(1);
            int splits = ojvtzi.wdvcwd(0);
            foreach (List<dkr> splitLine in lineGroups)
            {
                int minX = splitLine.OrderBy((dkr f) => f.TopLeft.X).First().TopLeft.X;
                int minY = splitLine.OrderBy((dkr f) => f.TopLeft.Y).First().TopLeft.Y;
                int maxX = splitLine.OrderBy((dkr f) => f.BottomRight.X).Last().BottomRight.X;
                int maxY = splitLine.OrderBy((dkr f) => f.BottomRight.Y).Last().BottomRight.Y;
                double width = maxX - minX;
                double height = maxY - minY;
                lineWidth += width;
                lineHeight += height;
                splits += ojvtzi.wdvcwd(1);
            }
            // Only the width is averaged over the rows; the height returned is the running sum,
            // which cwpesn divides by the group height.
            double mediumWidth = lineWidth / splits;
            return (mediumWidth, lineHeight);
        }

        private static List<dkr> cwpesu(List<dkr> remainingItems, List<dkr> lineStarts)
        {
            List<dkr> lastLine = new List<dkr>();
            List<dkr> remainingLines = cwpesv(lineStarts);
            List<dkr> remainingWords = cwpesv(remainingItems);
            foreach (dkr line in lineStarts)
            {
                // For each row start, the remaining boxes whose top is within the start's height
                // times wdvcwg(29) are collected. The limit is truncated to int and compared
                // strictly, so a limit of zero matches nothing.
                List<dkr> sameHeightElements = remainingItems.Where((dkr boxElement) => Math.Abs(boxElement.TopLeft.Y - line.TopLeft.Y) < (int)(Math.Floor((double)line.Height) * ojvtzi.wdvcwg(29))).ToList();
                if (sameHeightElements.Count > ojvtzi.wdvcwd(0))
                {
                    // cwpesw collapses the matched boxes into one rectangle for this row. Removing
                    // them from remainingItems, which is the caller's lines list, means earlier
                    // row starts claim boxes before later ones.
                    dkr lastElement2 = cwpesw(sameHeightElements);
                    foreach (dkr item in sameHeightElements)
                    {
                        remainingItems.Remove(item);
                    }
                    lastLine.Add(lastElement2);
                }
            }
            return lastLine;
        }
    }
}
