/*
 * Static helpers that group OCR-style pixel rectangles by geometry, using fixed pixel tolerances
 * throughout. KillRect chains boxes that sit side by side on one line and replaces each chain with
 * one or more merged boxes. FindRowTable groups table cells of similar width into rows, and
 * FindRowTable2 gathers the boxes lying to the right of each anchor box. FindVertical, DecideWhich
 * and GetMeanValue work on alignment and size. MergeRects2 is the shared step that collapses a
 * list into one rectangle, and KillRect and FindRowTable2 change the list the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;
using Point = EvtaLiaware.Drawing.Point;
using Rectangle = EvtaLiaware.Drawing.Rectangle;

namespace Iron.Ocr.Extensions
{
    internal partial class TxtExtensions
    {
        /// <summary>
        /// Builds rows from the cells kept by CreateTable: a cell joins a row when its width is
        /// within 15 px of the current reference cell's width, and each placed cell is removed so
        /// it is not placed again. Every kept cell starts its own scan, including cells already
        /// placed in an earlier row.
        /// </summary>
        private static List<List<Rectangle>> FindRowTable(List<Rectangle> originalList)
        {
            var resultList = new List<List<Rectangle>>();

            // With zero or one input rectangle no scan runs and an empty list is returned.
            if (originalList.Count() > 1)
            {
                var tableRects = CreateTable(originalList);
                var orderedList = new List<Rectangle>(tableRects);
                // A row is closed when the scan reaches the last remaining table cell.
                var lastRect = orderedList[orderedList.Count() - 1];
                foreach (var rect in tableRects)
                {
                    var rowList = new List<Rectangle>();
                    var vLine = new List<Rectangle>();

                    // Iterating a copy lets the loop remove cells from orderedList while it walks
                    // it.
                    foreach (var otherRect in orderedList.ToList())
                    {
                        // For example, with a reference width of 120, widths 106 to 134 match, and
                        // a width of 135 does not.
                        if (Math.Abs(rect.Width - otherRect.Width) < 15)
                        {
                            // A single non-matching cell seen after the row already has two
                            // members is pulled into the row just before the next match, so one
                            // narrower or wider cell between matches is kept. If two or more have
                            // collected, they are not flushed here.
                            if (vLine.Count() == 1)
                            {
                                rowList.Add(vLine.First());
                                orderedList.Remove(vLine.First());
                                vLine.Clear();
                            }

                            rowList.Add(otherRect);
                            orderedList.Remove(otherRect);

                            // Reaching the last remaining cell closes the row, and lastRect moves
                            // to the new end of orderedList for the next scan.
                            if (ReferenceEquals(otherRect, lastRect) && originalList.Count() > 0)
                            {
                                resultList.Add(rowList);
                                orderedList.Remove(rect);
                                if (orderedList.Count() > 0)
                                {
                                    lastRect = orderedList[orderedList.Count() - 1];
                                }
                            }
                        }
                        else
                        {
                            // Non-matching cells are held back only once the row has at least two
                            // members.
                            if (rowList.Count() > 1)
                            {
                                vLine.Add(otherRect);
                            }

                            // If the last cell does not match but the row has members, the row is
                            // still closed and the scan stops.
                            if (rowList.Count() > 0 && ReferenceEquals(otherRect, lastRect))
                            {
                                resultList.Add(rowList);
                                orderedList.Remove(rect);
                                break;
                            }
                        }
                    }
                }
            }

            return resultList;
        }

        private static List<Rectangle> CreateTable(List<Rectangle> originalList)
        {
            var startPoint = originalList.Where(r => r.Width > 5).OrderBy(x => x.Width).FirstOrDefault().X;
            // Only rectangles with a height strictly between 5 and 100 px are treated as table
            // cells, and the list is returned unsorted.
            var firstTwoRow = originalList.Where(r => r.Height < 100 && r.Height > 5).ToList();

            return firstTwoRow;
        }

        /// <summary>
        /// Takes the topmost rectangle of originalList, keeps the otherList boxes whose Y is at or
        /// below its Top, and reports whether their vertical span is within 30 px of calc.
        /// </summary>
        private static bool DecideWhich(List<Rectangle> originalList, List<Rectangle> otherList, double calc)
        {
            var firstRectCheck = originalList.OrderBy(r => r.Y).First();
            var whatWeChecking = otherList.Where(x => x.Y >= firstRectCheck.Top).ToList();

            // A single box is accepted without measuring. If no box qualifies, the First call
            // below throws InvalidOperationException.
            if (whatWeChecking.Count == 1)
            {
                return true;
            }

            // The span runs from the smallest Top to the Bottom of the box with the largest Top.
            // For example, Tops 100 and 280 with the lower box's Bottom at 300 give 200, which
            // passes for calc 200 but fails for calc 240.
            var maxPoint = whatWeChecking.OrderBy(y => y.Top).First().Top;
            var minPoint = whatWeChecking.OrderBy(y => y.Top).Last().Bottom;
            var calcd = minPoint - maxPoint;

            return Math.Abs(calc - calcd) < 30;
        }

        /// <summary>
        /// For each anchor in otherList, collects the originalList boxes within 80 px of the
        /// anchor's Top and strictly to its right, then adds one merged box per non-empty group.
        /// </summary>
        private static List<Rectangle> FindRowTable2(List<Rectangle> originalList, List<Rectangle> otherList)
        {
            var groupList = new List<Rectangle>();
            // Both lists must be non-empty, because FindVertical calls First on its input.
            var hansola = FindVertical(otherList);
            var grankuak = FindVertical(originalList);

            foreach (var otherRect in otherList)
            {
                // For an anchor with Top 200 and X 50, a box at Y 260 and X 300 is taken, while
                // one at Y 290 is not.
                var rowList = originalList
                    .Where(y => y.Y >= otherRect.Top - 80 && y.Y <= otherRect.Top + 80 && y.X > otherRect.X)
                    .ToList();

                if (rowList.Any())
                {
                    var newTable = MergeRects2(rowList);
                    // The grouped boxes are removed from the caller's list, so a box joins at most
                    // one group and later anchors cannot take it.
                    foreach (var originalRect in rowList)
                    {
                        originalList.Remove(originalRect);
                    }

                    groupList.Add(newTable);
                }
            }

            return groupList;
        }

        /// <summary>
        /// Returns the boxes ordered by X, then Y. If the first box in that order is not also on
        /// the topmost line, boxes near its row are stretched up to the topmost Top.
        /// </summary>
        private static List<Rectangle> FindVertical(List<Rectangle> originalList)
        {
            var firstRect = originalList.OrderBy(x => x.Left).First();
            var firstY = originalList.OrderBy(r => r.Y).First().Top;

            var sortedData = originalList
                .OrderBy(r => r.X)
                .ThenBy(r => r.Y)
                .ToList();

            var firstX = sortedData.First().Left;
            var firstTop = sortedData.First().Top;

            // When the first box in X, Y order already has the smallest Left and the smallest Top,
            // no box is changed.
            if (firstX == firstRect.Left && firstTop == firstY)
            {
                return sortedData;
            }

            var topLeftRect = originalList.OrderBy(x => x.X)
                .ThenBy(x => x.Y).First();

            // Boxes whose Y is within 30 px of the first box in X, Y order count as its row.
            var fixFirstRect = originalList.Where(x => x.Y >= topLeftRect.Y - 30 && x.Y <= topLeftRect.Y + 30).ToList();
            
            foreach (var rect in fixFirstRect)
            {
                var r = rect;
                // Each replacement keeps its Bottom. For example, Y 120, height 40 and firstY 100
                // give Y 100 and height 60, still ending at 160.
                var h = rect.Y - firstY;
                var yeniRect = new Rectangle(rect.X, firstY, rect.Width, rect.Height + h, MeasurementUnits.Pixels);
                sortedData.Add(yeniRect);
                sortedData.Remove(r);
            }

            return sortedData.OrderBy(x => x.X).ThenBy(x => x.Y).ToList();
        }

        /// <summary>
        /// Measures each group's extent from its leftmost and topmost box to the Right and Bottom
        /// of the box with the largest X and Y, and sums the widths and heights.
        /// </summary>
        private static (double, double) GetMeanValue(List<List<Rectangle>> originalList)
        {
            // The sums start at 1, not 0. Two groups 100 and 200 wide give (1 + 300) / 2 = 150.5.
            // An empty outer list divides by zero count, which for doubles yields infinity rather
            // than an exception.
            double widthMean = 1.0;
            double heightMean = 1.0;
            int count = 0;

            foreach (var list in originalList)
            {
                var x1 = list.OrderBy(r => r.X).First().Left;
                var y1 = list.OrderBy(r => r.Y).First().Top;
                var x2 = list.OrderBy(r => r.X).Last().Right;
                var y2 = list.OrderBy(r => r.Y).Last().Bottom;
                var width = x2 - x1;
                var height = y2 - y1;
                widthMean += width;
                heightMean += height;
                count += 1;
            }

            var widthMeanValue = widthMean / count;

            return (widthMeanValue, heightMean);
        }

        /// <summary>
        /// Chains boxes that continue one another on the same line, removes the chained boxes from
        /// the caller's list and appends merged replacements, then returns the list sorted by Y,
        /// then X.
        /// </summary>
        private static List<Rectangle> KillRect(List<Rectangle> originalList, int width, int height)
        {
            double calc = width * height;
            var newList = new List<Rectangle>(originalList);
            var removeList = new List<Rectangle>();

            foreach (var rect in newList)
            {
                var list = new List<Rectangle>();
                var mergedList = new List<Rectangle>();

                double rectWid = rect.Width;
                double rectHei = rect.Height;
                double rectMul = rectWid * rectHei;
                int x1 = rect.Left;
                int y1 = rect.Top;
                double x2 = x1 + rectWid;

                double div = rectWid / width;
                double heightdiv = rectHei / height;
                double newcalc = rectMul / calc;
                // A box can seed a chain only if its width is under 31 reference widths, its
                // height under 27 reference heights, its area under 32 reference areas, and it has
                // not already joined a chain.
                if (div < 31 && heightdiv < 27 && newcalc < 32 && !removeList.Contains(rect))
                {
                    // Candidates are taken in list order from boxes starting no more than 40 px
                    // below the seed's Bottom and no more than 30 px left of it.
                    foreach (var item in newList.ToList().Where(r => r.Y <= rect.Bottom + 40 && r.X >= rect.X - 30))
                    {
                        var nextRect = rect;
                        var currentRect = item;

                        if (list.Count() == 0)
                        {
                            // The first link needs a Left within 18 px of the seed's right edge
                            // and a Top within 28 px of the seed's Top.
                            if (Math.Abs(x2 - currentRect.Left) < 18 && Math.Abs(y1 - currentRect.Top) < 28)
                            {
                                list.Add(nextRect);
                                list.Add(currentRect);
                                originalList.Remove(nextRect);
                                originalList.Remove(currentRect);
                                removeList.Add(nextRect);
                                removeList.Add(currentRect);
                            }
                        }
                        else
                        {
                            // Later links are checked against the seed's Left plus the summed
                            // widths of the chain, which is where the chain would end if its boxes
                            // had no gaps.
                            int listwidthsum = list.Select(r => r.Width).Sum();
                            int makeUp = x1 + listwidthsum;

                            if (Math.Abs(makeUp - currentRect.Left) < 26 ||
                                Math.Abs(makeUp - currentRect.Right) < 28)
                            {
                                if (Math.Abs(y1 - currentRect.Top) < 28)
                                {
                                    list.Add(currentRect);
                                    originalList.Remove(currentRect);
                                    removeList.Add(currentRect);
                                }
                            }
                        }
                    }
                }

                // Chains of one to eight boxes become a single merged box.
                if (list.Count() <= 8 && list.Count() > 0)
                {
                    originalList.Add(MergeRects2(list));
                }
                else if (list.Count() > 8)
                {
                    var otherList = new List<Rectangle>();

                    // When the count divides by 6, the chain is cut into runs of six. For example,
                    // 12 boxes give two merged boxes of six each.
                    if (list.Count() % 6 == 0)
                    {
                        foreach (var item in list)
                        {
                            if (otherList.Count() < 6)
                            {
                                otherList.Add(item);
                                if (ReferenceEquals(item, list.Last()))
                                {
                                    mergedList.Add(MergeRects2(otherList));
                                    otherList.Clear();
                                }
                            }
                            else if (otherList.Count() >= 6)
                            {
                                mergedList.Add(MergeRects2(otherList));
                                otherList.Clear();
                                otherList.Add(item);
                            }
                        }
                    }
                    else if (list.Count() % 6 == 1)
                    {
                        // For a count one more than a multiple of 6, runs of four are cut and the
                        // final box joins the last run. For example, 13 boxes give runs of 4, 4
                        // and 5.
                        foreach (var item in list)
                        {
                            if (!ReferenceEquals(item, list.Last()))
                            {
                                if (otherList.Count() < 4)
                                {
                                    otherList.Add(item);
                                }
                                else
                                {
                                    mergedList.Add(MergeRects2(otherList));
                                    otherList.Clear();
                                    otherList.Add(item);
                                }
                            }
                            else
                            {
                                if (otherList.Count() < 6)
                                {
                                    otherList.Add(item);
                                }
                                else
                                {
                                    mergedList.Add(MergeRects2(otherList));
                                    otherList.Clear();
                                    otherList.Add(item);
                                }
                            }
                        }
                    }
                    else if (list.Count() % 6 == 4)
                    {
                        // For a count four more than a multiple of 6, runs of six are cut and the
                        // final box joins the short remainder. For example, 10 boxes give 6 and 4,
                        // and 16 boxes give 6, 6 and 4.
                        foreach (var item in list)
                        {
                            if (!ReferenceEquals(item, list.Last()))
                            {
                                if (otherList.Count() < 6)
                                {
                                    otherList.Add(item);
                                }
                                else
                                {
                                    mergedList.Add(MergeRects2(otherList));
                                    otherList.Clear();
                                    otherList.Add(item);
                                }
                            }
                            else
                            {
                                if (otherList.Count() < 4)
                                {
                                    otherList.Add(item);
                                }
                                else
                                {
                                    mergedList.Add(MergeRects2(otherList));
                                    otherList.Clear();
                                    otherList.Add(item);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other remainder, such as 9 or 11 boxes, merges the whole chain into
                        // one box.
                        otherList.AddRange(list);
                    }

                    if (otherList.Count() > 0)
                    {
                        mergedList.Add(MergeRects2(otherList));
                    }

                    originalList.AddRange(mergedList);
                }
            }

            return originalList.OrderBy(r => r.Y).ThenBy(r => r.X).ToList();
        }
        
        /// <summary>
        /// The top-left corner takes the Left of the box with the smallest Y and the Top of the box
        /// with the smallest X, while the far corner uses the largest Right and Bottom. For
        /// example, boxes at (10,50,20,10) and (40,20,30,10) give (40,50,30,10). An empty list
        /// throws.
        /// </summary>
        private static Rectangle MergeRects2(List<Rectangle> rectangles)
        {
            var list = new List<Point>
            {
                new Point(rectangles.OrderBy(r => r.Y).ThenBy(r => r.Left).First().Left,
                    rectangles.OrderBy(r => r.X).ThenBy(r => r.Y).First().Top),
                new Point(rectangles.OrderBy(x => x.Right).Last().Right,
                    rectangles.OrderBy(x => x.Bottom).Last().Bottom)
            };

            return new Rectangle(list[0].X, list[0].Y, list[1].X - list[0].X, list[1].Y - list[0].Y, MeasurementUnits.Pixels);
        }
    }
}
