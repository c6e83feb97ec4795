/*
 * Clusters and merges rectangles in three ways: into groups that share a left edge and have
 * similar widths, into one rectangle per cell built from the rectangles under that cell's center,
 * and into joined runs of rectangles that sit side by side at about the same top, with long runs
 * split into blocks. Smaller helpers test whether the rectangles at one left edge span an expected
 * height, stretch rectangles whose X is below the smallest Left up to the smallest Top, and reduce
 * groups to an average bounding-box width and a total height. Each joining step hands a list to
 * ekexyx and keeps the single rectangle it returns. The two merge methods change the list the
 * caller passes in by removing each rectangle they consume, and the run-joining one also appends
 * its results there, so callers must not expect that list to stay as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Iron.Ocr.Extensions;
using Iron.Ocr.Internals;
using EvtaLiaware.Drawing;
namespace Iron.Ocr.Extensions
{
    internal partial class oxyikb
    {
        /// <summary>
        /// Builds groups of rectangles whose widths differ from a reference's width by less than 16
        /// pixels, using as references only the rectangles returned by GetLeftAlignedRectangles.
        /// Fewer than two input rectangles give an empty result. A group is recorded only when the
        /// scan reaches the rectangle that was last in the aligned list, so once that rectangle has
        /// joined a group, later references cannot record theirs.
        /// </summary>
        private static List<List<Rectangle>> GroupRectanglesByWidth(List<Rectangle> rectangles)
        {
            List<List<Rectangle>> list = new List<List<Rectangle>>();
            bool flag = rectangles.Count<Rectangle>() > 1;
            if (flag)
            {
                // References and candidates both come from this aligned subset; the other input
                // rectangles are only counted.
                List<Rectangle> second = GetLeftAlignedRectangles(rectangles);
                // Working copy from which matched rectangles and finished references are removed,
                // so each candidate joins at most one group, while the outer loop still walks the
                // unchanged aligned list.
                List<Rectangle> list2 = new List<Rectangle>(second);
                // Fixed end marker for every scan; it needs the aligned list to be non-empty,
                // since indexing at -1 throws. Removals keep order, so while present it stays at
                // the end of the working copy and meeting it ends the scan.
                Rectangle last = list2[list2.Count - 1];
                foreach (Rectangle rectangle in second)
                {
                    List<Rectangle> list3 = new List<Rectangle>();
                    List<Rectangle> list4 = new List<Rectangle>();
                    // The scan walks a snapshot so that removing from list2 inside the loop is
                    // allowed. Unless an earlier group took it, the reference is still in list2
                    // and matches itself with difference 0, so it opens its own group.
                    foreach (Rectangle rectangle2 in list2.ToList<Rectangle>())
                    {
                        Rectangle rectangle3;
                        Rectangle rectangle4 = rectangle;
                        Rectangle rectangle5 = rectangle2;
                        rectangle3 = rectangle4;
                        Rectangle rectangle6;
                        Rectangle rectangle7 = rectangle3;
                        rectangle6 = rectangle5;
                        // Example: reference width 200 against widths 200, 205, 300 and 198
                        // (last). 200 and 205 match; 300 misses and is held because the group
                        // already has two members. 198 then matches, pulls the held 300 in and,
                        // being last, records a group of four.
                        int num = rectangle7.Width - rectangle6.Width;
                        bool flag2 = Math.Abs(num) < 16;
                        if (flag2)
                        {
                            // A single held miss between matches is bridged into the group. With
                            // two or more held misses the count is not 1, so none are pulled in
                            // and they stay held.
                            bool flag3 = list4.Count<Rectangle>() == 1;
                            if (flag3)
                            {
                                list3.Add(list4.First<Rectangle>());
                                list2.Remove(list4.First<Rectangle>());
                                list4.Clear();
                            }
                            list3.Add(rectangle6);
                            list2.Remove(rectangle6);
                            // The second condition is already true here, because this loop only
                            // runs with more than one input rectangle.
                            bool flag4 = rectangle6 == last && rectangles.Count<Rectangle>() > 0;
                            if (flag4)
                            {
                                list.Add(list3);
                                list2.Remove(rectangle3);
                            }
                        }
                        else
                        {
                            // Misses are held only once the group has two members; earlier misses
                            // are skipped and stay available to later references.
                            bool flag5 = list3.Count<Rectangle>() > 1;
                            if (flag5)
                            {
                                list4.Add(rectangle6);
                            }
                            // A scan that ends on a miss still records a non-empty group, so a
                            // reference that matched only itself gives a one-member group.
                            bool flag6 = list3.Count<Rectangle>() > 0 && rectangle6 == last;
                            if (flag6)
                            {
                                list.Add(list3);
                                list2.Remove(rectangle3);
                                break;
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the rectangles whose Left equals the X of the leftmost rectangle wider than 100
        /// pixels. The comparison is exact, so a rectangle starting one pixel off is left out.
        /// Example: X and width pairs (40,150), (10,80) and (40,120) give left 40 and return the
        /// first and third.
        /// </summary>
        private static List<Rectangle> GetLeftAlignedRectangles(List<Rectangle> rectangles)
        {
            int left = (from x in rectangles
                        where x.Width > 100
                        orderby x.X
                        select x).FirstOrDefault<Rectangle>().X;
            List<Rectangle> list = (from x in rectangles
                                    where x.Left == left
                                    select x).ToList<Rectangle>();
            int widestLeft = list.OrderByDescending((Rectangle x) => x.Width).FirstOrDefault<Rectangle>().Left;
            List<Rectangle> list2 = (from x in list
                                     where Math.Abs(widestLeft - x.Left) < Screenshot.Width / 50
                                     select x).ToList<Rectangle>();

            return list;
        }

        /// <summary>
        /// Takes the compared rectangles that start exactly at the smallest Left of the reference
        /// rectangles. It then checks whether their span, from the smallest Top to the Bottom of
        /// the one with the largest Top, is less than 25 away from expectedHeight. Example: tops
        /// 100 and 300, the lower one 40 high, give span 240; expected 250 passes and 270 fails.
        /// referenceRects must not be empty, or First throws.
        /// </summary>
        private static bool IsColumnHeightMatching(List<Rectangle> referenceRects, List<Rectangle> comparedRects, double expectedHeight)
        {
            int referenceLeft = referenceRects.OrderBy(x => x.Left).First().Left;
            var comparedRectsInSameRow = comparedRects.Where(x => x.Left == referenceLeft).ToList();
            // A column with at most one rectangle never counts as a match.
            if (comparedRectsInSameRow.Count <= 1)
                return false;

            var referenceRect = comparedRectsInSameRow.OrderBy(x => x.Top).First();
            // The lowest rectangle is picked by Top, not Bottom, so a taller rectangle that starts
            // higher does not extend the span.
            var lowestRect = comparedRectsInSameRow.OrderBy(x => x.Top).Last();
            int baseTop = referenceRect.Top;
            int lowestBottom = lowestRect.Bottom;
            double actualMaxBottom = lowestBottom - baseTop;
            bool result = Math.Abs(expectedHeight - actualMaxBottom) < 25;
            return result;
        }

        /// <summary>
        /// For each cell, collects the rectangles whose X lies within 1 pixel of the cell's
        /// horizontal center and whose Left is at most 2 pixels left of the cell's X. Each must
        /// also have a vertical center within 2 of the cell's Y or a Top at most 2 above it. A
        /// non-empty match set becomes one output rectangle; cells without matches add nothing, so
        /// the output follows cell order and can be shorter.
        /// </summary>
        private static List<Rectangle> MergeRectanglesIntoCells(List<Rectangle> rectangles, List<Rectangle> cellRectangles)
        {
            List<Rectangle> list = new List<Rectangle>();
            List<Rectangle> list2 = AlignLeftmostRectangles(cellRectangles);
            List<Rectangle> rows = AlignLeftmostRectangles(rectangles);
            // Matched rectangles are removed from the caller's list, so a rectangle goes to the
            // first cell in cellRectangles order that claims it, and the list ends up holding only
            // unclaimed ones.
            using (List<Rectangle>.Enumerator enumerator = cellRectangles.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Rectangle item = enumerator.Current;
                    List<Rectangle> list3 = rectangles.Where(x =>
                    {
                        // Example: a cell at X 100, width 50 and Y 200 has center 125 (integer
                        // division, so width 51 gives the same), so only X values 124 to 126
                        // qualify. They also need a Top of 198 or more, or a vertical center from
                        // 198 to 202.
                        int num = item.Left + item.Width / 2;
                        return Math.Abs(num - x.X) < 2 && x.Left >= item.X - 2 && (Math.Abs(item.Y - (x.Y + x.Height / 2)) <= 2 || x.Top >= item.Y - 2);
                    }).ToList<Rectangle>();
                    bool flag = list3.Count > 0;
                    if (flag)
                    {
                        Rectangle item2 = ekexyx(list3);
                        foreach (Rectangle item3 in list3)
                        {
                            rectangles.Remove(item3);
                        }
                        list.Add(item2);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Sorts by Left, then Top. If the first rectangle in that order also has the smallest Top
        /// of the list, the sorted list is returned. Otherwise, rectangles whose X is below the
        /// smallest Left are stretched up to the smallest Top and the list is sorted again. The
        /// list must be non-empty, since First throws on an empty sequence.
        /// </summary>
        private static List<Rectangle> AlignLeftmostRectangles(List<Rectangle> rectangles)
        {
            int num = (from x in rectangles
                       orderby x.Left
                       select x).First<Rectangle>().Left;
            int num2 = (from x in rectangles
                        orderby x.Top
                        select x).First<Rectangle>().Top;
            List<Rectangle> list = (from x in rectangles
                                    orderby x.Left, x.Top
                                    select x).ToList<Rectangle>();
            int left = (from x in list
                        select x).First<Rectangle>().Left;
            int top = (from x in list
                       select x).First<Rectangle>().Top;
            // left always equals num here, because the first rectangle by Left then Top has the
            // smallest Left; the test therefore only asks whether that rectangle also has the
            // smallest Top.
            bool flag = left == num && top == num2;
            List<Rectangle> result;
            if (flag)
            {
                result = list;
            }
            else
            {
                // The same smallest Left as num, found again.
                int num3 = (from x in rectangles
                            orderby x.Left, x.Top
                            select x).First<Rectangle>().Left;
                List<Rectangle> list2 = (from x in rectangles
                                         where x.X < num3
                                         select x).ToList<Rectangle>();
                foreach (Rectangle rectangle in list2)
                {
                    Rectangle item = rectangle;
                    // Moving the top up to the smallest Top and adding the distance moved keeps
                    // the bottom in place. Example: with smallest Top 50, a rectangle at Y 80 with
                    // height 20 becomes Y 50 with height 50, still ending at 100.
                    int height = rectangle.Y - num2;
                    Rectangle rectangle2 = new Rectangle(rectangle.X, num2, rectangle.Width, rectangle.Height + height, MeasurementUnits.Pixels);
                    list.Add(rectangle2);
                    list.Remove(item);
                }
                result = (from x in list
                          orderby x.Left, x.Top
                          select x).ToList<Rectangle>();
            }
            return result;
        }

        /// <summary>
        /// Takes each group's bounding box, from the smallest Left and Top to the largest Right and
        /// Bottom, and sums the box widths and heights. Both sums start at 1.0, so the result is (1
        /// + widths) / count and 1 + heights. Example: boxes 100×50 and 200×70 give 150.5 and 121.
        /// No groups gives 1.0 / 0, positive infinity, and height 1.0; an empty group throws in
        /// First.
        /// </summary>
        private static ValueTuple<double, double> GetAverageWidthAndTotalHeight(List<List<Rectangle>> rectangleGroups)
        {
            double num = 1.0;
            double num2 = 1.0;
            int num3 = 0;
            foreach (List<Rectangle> list in rectangleGroups)
            {
                int left = (from x in list
                            orderby x.Left
                            select x).First<Rectangle>().Left;
                int top = (from x in list
                           orderby x.Top
                           select x).First<Rectangle>().Top;
                int right = (from x in list
                             orderby x.Right
                             select x).Last<Rectangle>().Right;
                int bottom = (from x in list
                              orderby x.Bottom
                              select x).Last<Rectangle>().Bottom;
                double num4 = (double)(right - left);
                double num5 = (double)(bottom - top);
                num += num4;
                num2 += num5;
                num3++;
            }
            double num6 = num / (double)num3;
            return new ValueTuple<double, double>(num6, num2);
        }

        /// <summary>
        /// Chains small rectangles that sit side by side at about the same top and removes each
        /// chained rectangle from the caller's list. It appends joined rectangles to that list in
        /// their place, then returns the whole list sorted by Top, then Left.
        /// </summary>
        private static List<Rectangle> MergeSmallAdjacentRectangles(List<Rectangle> rectangles, int pageWidth, int pageHeight)
        {
            double num = (double)(pageWidth * pageHeight);
            // The loop walks this copy, so removals from and additions to rectangles do not change
            // which rectangles are visited, and joined results are not merged again in this call.
            List<Rectangle> list = new List<Rectangle>(rectangles);
            // Rectangles already placed in a chain; a rectangle listed here is not used to start a
            // new chain.
            List<Rectangle> list2 = new List<Rectangle>();
            foreach (Rectangle old in list)
            {
                List<Rectangle> list3 = new List<Rectangle>();
                List<Rectangle> list4 = new List<Rectangle>();
                double num2 = (double)old.Width;
                double num3 = (double)old.Height;
                double num4 = num2 * num3;
                int left = old.Left;
                int top = old.Top;
                // Right edge of the starting rectangle, which the first neighbour must begin near.
                double num5 = (double)(left + old.Width);
                double num6 = (double)(top + old.Width);
                // The ratios are compared with 26, 22 and 27 rather than with fractions of 1, so
                // this rejects only a rectangle at least 26 page widths wide, 22 page heights tall
                // or 27 page areas large.
                bool flag = num2 / (double)pageWidth < 26.0 && num3 / (double)pageHeight < 22.0 && num4 / num < 27.0;
                if (flag)
                {
                    bool flag2 = !list2.Contains(old);
                    if (flag2)
                    {
                        foreach (Rectangle rectangle in (from x in list.ToList<Rectangle>()
                                                         where x != old
                                                         select x).ToList<Rectangle>())
                        {
                            Rectangle rectangle2 = old;
                            Rectangle rectangle3;
                            Rectangle rectangle4 = rectangle2;
                            Rectangle rectangle5 = rectangle;
                            rectangle3 = rectangle4;
                            if (list4.Count<Rectangle>() == 0)
                            {
                                // A chain starts with the first candidate in list order whose Left
                                // is less than 12 pixels from the start's right edge and whose Top
                                // is less than 25 from its top. Example: start Left 10 and width
                                // 40 give edge 50, so a candidate at Left 55 with the same Top
                                // qualifies. Candidates passed before that point are not tested
                                // again.
                                bool flag3 = Math.Abs(num5 - (double)rectangle5.Left) < 12.0 && Math.Abs((double)(top - rectangle5.Top)) < 25.0;
                                if (flag3)
                                {
                                    list4.Add(rectangle3);
                                    list4.Add(rectangle5);
                                    rectangles.Remove(rectangle3);
                                    rectangles.Remove(rectangle5);
                                    list2.Add(rectangle3);
                                    list2.Add(rectangle5);
                                }
                            }
                            else
                            {
                                // The expected next edge is the start's Left plus the summed
                                // widths of the chain, so gaps between members are ignored.
                                // Example: widths 40 and 30 from Left 10 give 80. A candidate with
                                // Left 85 (off by 5) or Right 100 (off by 20) joins if its Top is
                                // less than 25 from the start's.
                                int num7 = (from x in list4
                                            select x.Width).Sum();
                                int num8 = left + num7;
                                bool flag4 = Math.Abs(num8 - rectangle5.Left) < 35 || Math.Abs(num8 - rectangle5.Right) < 25;
                                if (flag4)
                                {
                                    bool flag5 = Math.Abs(top - rectangle5.Top) < 25;
                                    if (flag5)
                                    {
                                        list4.Add(rectangle5);
                                        rectangles.Remove(rectangle5);
                                        list2.Add(rectangle5);
                                    }
                                }
                            }
                        }
                    }
                    // Chains of two to nine are joined into one rectangle. A start that formed no
                    // chain, or was already chained, leaves list4 empty and adds nothing.
                    bool flag6 = list4.Count<Rectangle>() <= 9 && list4.Count<Rectangle>() > 0;
                    if (flag6)
                    {
                        rectangles.Add(ekexyx(list4));
                    }
                    else
                    {
                        bool flag7 = list4.Count<Rectangle>() > 9;
                        if (flag7)
                        {
                            List<Rectangle> list5 = new List<Rectangle>();
                            // Longer chains are split by their remainder mod 7, with full blocks
                            // of 7 where possible.
                            bool flag8 = list4.Count<Rectangle>() % 7 != 1 && list4.Count<Rectangle>() % 7 != 4;
                            if (flag8)
                            {
                                // Remainders 0, 2, 3, 5 and 6 give blocks of 7 plus one smaller
                                // remainder block. Examples: 10 members give 7 and 3, 14 give 7
                                // and 7, and 16 give 7, 7 and 2. If the last member arrives with a
                                // full block, it starts a new block that the flush after the loop
                                // joins.
                                foreach (Rectangle rectangle6 in list4)
                                {
                                    bool flag9 = list5.Count<Rectangle>() < 7;
                                    if (flag9)
                                    {
                                        list5.Add(rectangle6);
                                        bool flag10 = rectangle6 == list4.Last<Rectangle>();
                                        if (flag10)
                                        {
                                            list3.Add(ekexyx(list5));
                                            list5.Clear();
                                        }
                                    }
                                    else
                                    {
                                        list3.Add(ekexyx(list5));
                                        list5.Clear();
                                        list5.Add(rectangle6);
                                    }
                                }
                            }
                            else if (list4.Count<Rectangle>() % 7 == 1)
                            {
                                // Here, the members before the last are flushed in blocks of 4,
                                // and the last member joins the open block. Example: 15 members
                                // give blocks of 4, 4, 4 and 3; 29 members give six blocks of 4
                                // and one of 5.
                                foreach (Rectangle rectangle7 in list4)
                                {
                                    bool flag12 = rectangle7 != list4.Last<Rectangle>();
                                    if (flag12)
                                    {
                                        // With remainder 1, members other than the last fill
                                        // blocks of up to 5, because the limit is checked before
                                        // the add. The last member goes into the open block while
                                        // it holds fewer than 7. That open block is joined after
                                        // the loop.
                                        bool flag13 = list5.Count<Rectangle>() < 4;
                                        if (flag13)
                                        {
                                            list5.Add(rectangle7);
                                        }
                                        else
                                        {
                                            list3.Add(ekexyx(list5));
                                            list5.Clear();
                                            list5.Add(rectangle7);
                                        }
                                    }
                                    else
                                    {
                                        bool flag14 = list5.Count<Rectangle>() < 7;
                                        if (flag14)
                                        {
                                            list5.Add(rectangle7);
                                        }
                                        else
                                        {
                                            list3.Add(ekexyx(list5));
                                            list5.Clear();
                                            list5.Add(rectangle7);
                                        }
                                    }
                                }
                            }
                            else if (list4.Count<Rectangle>() % 7 == 4)
                            {
                                // Example: 11 members give blocks of 7 and 4, and 18 give 7, 7 and
                                // 4. The open block before the last member holds 3 here, so the
                                // last member joins it.
                                foreach (Rectangle rectangle8 in list4)
                                {
                                    bool flag16 = rectangle8 != list4.Last<Rectangle>();
                                    if (flag16)
                                    {
                                        // With remainder 4, members other than the last fill
                                        // blocks of up to 8. The last member is added when the
                                        // open block holds fewer than 4. The final open block is
                                        // likewise joined after the loop.
                                        bool flag17 = list5.Count<Rectangle>() < 7;
                                        if (flag17)
                                        {
                                            list5.Add(rectangle8);
                                        }
                                        else
                                        {
                                            list3.Add(ekexyx(list5));
                                            list5.Clear();
                                            list5.Add(rectangle8);
                                        }
                                    }
                                    else
                                    {
                                        bool flag18 = list5.Count<Rectangle>() < 4;
                                        if (flag18)
                                        {
                                            list5.Add(rectangle8);
                                        }
                                        else
                                        {
                                            list3.Add(ekexyx(list5));
                                            list5.Clear();
                                            list5.Add(rectangle8);
                                        }
                                    }
                                }
                            }
                            // Joins the block still open after the loop. In the blocks-of-7 branch
                            // this block is empty unless the last member had to start a new block.
                            bool flag19 = list5.Count<Rectangle>() > 0;
                            if (flag19)
                            {
                                list3.Add(ekexyx(list5));
                            }
                            // The split results go into the caller's list next to the rectangles
                            // that were never chained.
                            rectangles.AddRange(list3);
                        }
                    }
                }
            }
            // Sorting by Top, then Left puts the joined rectangles, which were appended at the
            // end, in place among the others.
            return (from x in rectangles
                    orderby x.Top, x.Left
                    select x).ToList<Rectangle>();
        }
    }
}
