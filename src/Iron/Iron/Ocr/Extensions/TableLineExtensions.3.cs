using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IronOcr;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// TakeFirst throws on an empty set, because First does; check Count before calling it.
    /// </summary>
    internal static class TableLineExtensions
    {
        //  Extensions to Generic objects
        public static T TakeFirst<T>(this HashSet<T> data)
        {
            //  First, get the first item.
            var first = data.First();

            //  Then remove that item from the hashset.
            data.Remove(first);

            //  Return the object.
            return first;
        }

        /// <summary>
        /// Removes and returns every line that crosses the given one, tested between its end points
        /// (sorbdu, sorbdv) and (sorbdw, sorbdx) with the tolerance from sdruhn.aaxlij. The matches
        /// are copied into a list first, because a HashSet can't be changed while Where is still
        /// enumerating it.
        /// </summary>
        public static IEnumerable<sdrtpa> TakeIntersecting(this HashSet<sdrtpa> data, sdrtpa line)
        {
            //  Get all the intersecting lines.
            var intersectingLines = data.Where(e => e.wpdkvh(new Point(line.sorbdu, line.sorbdv),
                                                                  new Point(line.sorbdw, line.sorbdx),
                                                                  sdruhn.aaxlij(21))).ToList();

            //  Remove them from the hashset.
            data.RemoveItems(intersectingLines);

            //  Return the results.
            return intersectingLines;
        }

        public static void RemoveItems<T>(this HashSet<T> data, IEnumerable<T> items)
        {
            //  Remove the items from the dataset.
            foreach (var item in items)
            {
                // An item that is not in the set is skipped, since Remove just returns false.
                data.Remove(item);
            }
        }

        public static void AddItems<T>(this HashSet<T> data, IEnumerable<T> items)
        {
            //  Add a collection of items to this hashset.
            foreach (var item in items)
            {
                // Duplicates are dropped without error, since Add just returns false.
                data.Add(item);
            }
        }

        /// <summary>
        /// Returns null when the lines don't look like a table. Verticals are sorted by left x and
        /// horizontals by top y, so the bound arrays below run from the top left onwards.
        /// </summary>
        public static DataTable ReadTable(List<sdrtpa> data, AnyBitmap image, IronTesseract ocr)
        {
            //  Find tablebounds by getting the vertical and horizontal lines.
            var verticals = data.Where(e => e.sorbdy == sdrtpa.tnflei.Vertical).OrderBy(e => e.sorbdu).ToList();
            var horizontals = data.Where(e => e.sorbdy == sdrtpa.tnflei.Horizontal).OrderBy(e => e.sorbdv).ToList();

            //  Throw out a bad dataset
            if (verticals.Count < sdruhn.aaxlig(4) || horizontals.Count < sdruhn.aaxlig(4))
            {
                return null;
            }

            //  The first and last horizontal lines, and the first and last vertical lines, must have lengths within a few
            //  pixels of one another.
            if (Math.Abs(GetLineLength(horizontals.First()) - GetLineLength(horizontals.Last())) > sdruhn.aaxlig(15) ||
                Math.Abs(GetLineLength(verticals.First()) - GetLineLength(verticals.Last())) > sdruhn.aaxlig(15))
            {
                return null;
            }

            //  Get the cells
            //  First, define the columns based off the max pairs of horizontal and vertical lines
            var maximumHorizotalCount = data.Count(e => e.sorbdy == sdrtpa.tnflei.Horizontal) - sdruhn.aaxlig(1);
            // Row r spans yDifferences[r] to yDifferences[r + 1], so the array holds one more
            // entry than there are rows. The last slot takes the far end of the last line.
            var yDifferences = new int[maximumHorizotalCount + sdruhn.aaxlig(1)];
            var maximumVerticalCount = data.Count(e => e.sorbdy == sdrtpa.tnflei.Vertical) - sdruhn.aaxlig(1);
            var xDifferences = new int[maximumVerticalCount + sdruhn.aaxlig(1)];

            //  Iterate through the maximum number of horizotal and vertical lines to create the subArrays
            for (int count = sdruhn.aaxlig(0); count < maximumHorizotalCount; count += sdruhn.aaxlig(1))
            {
                yDifferences[count] = horizontals[count].sorbdv;
            }

            //  Add the end bounds to the array
            yDifferences[yDifferences.Length - sdruhn.aaxlig(1)] = horizontals.Last().sorbdx;

            //  Go through the same process for x difference bounds
            for (int count = sdruhn.aaxlig(0); count < maximumVerticalCount; count += sdruhn.aaxlig(1))
            {
                xDifferences[count] = verticals[count].sorbdu;
            }

            //  Add the end bounds to the array
            xDifferences[xDifferences.Length - sdruhn.aaxlig(1)] = verticals.Last().sorbdw;

            var table = new DataTable();

            //  Now define the columns
            for (int columnCount = sdruhn.aaxlig(0); columnCount < maximumVerticalCount; columnCount += sdruhn.aaxlig(1))
            {
                DataColumn col = new DataColumn { DataType = Type.GetType(sdruhm.aaxlid(6074)) };
                table.Columns.Add(col);
            }

            //  Then the rows - also, add the rows based off the yDifferences. These cells will be empty when added.
            for (int rowCount = sdruhn.aaxlig(0); rowCount < maximumHorizotalCount; rowCount += sdruhn.aaxlig(1))
            {
                DataRow ironRow = table.NewRow();

                //  Populate the data with the coords from the lines
                for (int columnCount = sdruhn.aaxlig(0); columnCount < maximumVerticalCount; columnCount += sdruhn.aaxlig(1))
                {
                    // Each cell runs from one line position to the next in each direction, so its
                    // width and height are gaps between neighbouring lines.
                    Rectangle currentCellSelection = new Rectangle(xDifferences[columnCount], yDifferences[rowCount],
                                                              xDifferences[columnCount + sdruhn.aaxlig(1)] - xDifferences[columnCount],
                                                              yDifferences[rowCount + sdruhn.aaxlig(1)] - yDifferences[rowCount]);
                    using (var automatedTable = new OcrInput(currentCellSelection))
                    {
                        // A failed scale or sharpen only affects this cell, which is still read
                        // without it, so the table is not lost.
                        try
                        {
                            automatedTable.Scale(sdruhn.aaxlig(48));
                            automatedTable.Sharpen();
                        }
                        catch (Exception)
                        {
                            //  Do nothing in the case of an exception
                        }

                        //  Pass in the cell image
                        automatedTable.AddImage(image, currentCellSelection);
                        ironRow[columnCount] = ocr.Read(automatedTable).Text;
                    }
                }

                table.Rows.Add(ironRow);
            }

            return table;
        }

        /// <summary>
        /// Measures along the line's own direction. A line with any other orientation counts as
        /// length zero and so fails the length check above.
        /// </summary>
        internal static int GetLineLength(sdrtpa line)
        {
            switch (line.sorbdy)
            {
                case sdrtpa.tnflei.Vertical:
                    return line.sorbdx - line.sorbdv;
                case sdrtpa.tnflei.Horizontal:
                    return line.sorbdw - line.sorbdu;
                default:
                    return sdruhn.aaxlig(0);
            }
        }

    }
}
