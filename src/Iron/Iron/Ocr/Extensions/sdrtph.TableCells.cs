/*
 * Turns detected box geometry and recognized text into table results. flkfkr nests boxes into rows
 * of cells by containment, and flkfks trims overlapping boxes within each row. flkfku then reduces
 * each row to output rectangles, splitting large rows into lines with flkfkv and merging or
 * keeping cells by size, collisions and remaining height, with flkfkt supplying bounding boxes.
 * flkfkq assigns text regions to table columns, building one TableInfo per table and a
 * NoOutlineRegion for each region no column took. flkfkq changes the caller's regions, texts and
 * pageValues lists, which must stay index-aligned.
 */
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal partial class sdrtph
    {
        /// <summary>
        /// Fills both out lists from the given tables. regions, texts and pageValues are parallel
        /// lists read at one shared index. Each region placed into a column cell is removed from
        /// all three lists, so whatever survives the table pass becomes a NoOutlineRegion.
        /// </summary>
        private void flkfkq(List<sdrtpi> tables,
                    List<Rectangle> regions,
                    List<string> texts,
                    List<float> pageValues,
                    out List<IronOcr.Extension.AdvancedScan.TableInfo> tableInfos,
                    out List<IronOcr.Extension.AdvancedScan.NoOutlineRegion> noOutlineRegions)
        {
            // One sorter is reused for all tables. Its scrxyy list holds only the current table's
            // cells and is cleared after each TableInfo is built, so cells never carry over into
            // the next table.
            var cellSorter = new vbsibw
            {
                scrxyy = new List<IronOcr.Extension.AdvancedScan.CellInfo>()
            };

            tableInfos = new List<IronOcr.Extension.AdvancedScan.TableInfo>();
            noOutlineRegions = new List<IronOcr.Extension.AdvancedScan.NoOutlineRegion>();

            foreach (var table in tables)
            {
                foreach (var column in table.wpptac)
                {
                    // The filter carries the current column so its mavtmf method can serve as the
                    // Where predicate that picks this column's regions.
                    var columnFilter = new vbsibx
                    {
                        cvvvgy = column
                    };

                    // ToList snapshots the matches, so the loop below can remove entries from
                    // regions while it walks this separate list.
                    var columnRegions = regions.Where(columnFilter.mavtmf).ToList();
                    if (columnRegions != null)
                    {
                        var text = "";

                        foreach (var rec in columnRegions)
                        {
                            // The index is looked up again for every region because earlier
                            // RemoveAt calls shift later positions. IndexOf returns the first
                            // entry equal to rec.
                            var idx = regions.IndexOf(rec);

                            // The page value sits at the same index as the region, which is only
                            // true while all three lists are removed from together.
                            var pageValue = pageValues[idx];

                            // separate overlapping text
                            if (pageValue >= sdruhn.aaxlii(6))
                            {
                                // Flooring and adding one gives a 1-based page number; for
                                // example, a value of 2.4 gives page 3. A region whose page
                                // differs from the table's wpptaf is skipped and stays in the
                                // lists.
                                var page = (int)System.Math.Floor(pageValue) + 1;
                                if (table.wpptaf != page)
                                {
                                    continue;
                                }
                            }

                            // The texts of a column's regions are concatenated in the order of
                            // columnRegions, with newlines between them.
                            text += texts[idx];

                            // The reference check against the last match keeps a newline from
                            // being added after the final region.
                            if (!ReferenceEquals(rec, columnRegions.Last()))
                            {
                                text += "\n";
                            }

                            // Removal happens at the same index in all three lists to keep them
                            // aligned for later lookups and for the no-outline pass.
                            regions.RemoveAt(idx);
                            texts.RemoveAt(idx);
                            pageValues.RemoveAt(idx);
                        }

                        // A cell is created even when no region matched the column; its text is
                        // then empty.
                        var cell = new IronOcr.Extension.AdvancedScan.CellInfo(columnFilter.cvvvgy, text);

                        cellSorter.scrxyy.Add(cell);
                    }
                }

                // Cells are ordered by wcic, then bcfcbd, grouped by the sorter's jdbxdm key,
                // ordered by key and flattened. Because OrderBy is stable and GroupBy keeps input
                // order, the wcic/bcfcbd order survives inside each key group.
                var sortedCells = cellSorter.scrxyy.OrderBy(e => e.wcic).ThenBy(e => e.bcfcbd).GroupBy(cellSorter.jdbxdm).OrderBy(e => e.Key).SelectMany(l => l).ToList();

                // The TableInfo gets its own list of the sorted cells, together with the table's
                // wpptad and wpptaf values.
                var tableInfo = new IronOcr.Extension.AdvancedScan.TableInfo(new List<IronOcr.Extension.AdvancedScan.CellInfo>(sortedCells), table.wpptad,
                    table.wpptaf);
                tableInfos.Add(tableInfo);
                cellSorter.scrxyy.Clear();
            }

            // Every region no column consumed, including those skipped for a page mismatch,
            // becomes a NoOutlineRegion. Its page number uses the same floor-plus-one rule.
            for (var i = 0; i < regions.Count; i++)
            {
                var noOutlineRegion = new IronOcr.Extension.AdvancedScan.NoOutlineRegion(regions[i], texts[i], (int)System.Math.Floor(pageValues[i]) + 1);
                noOutlineRegions.Add(noOutlineRegion);
            }
        }

        /// <summary>
        /// Groups boxes into rows by containment. For each input box, every remaining box that it
        /// fully encloses and that has a strictly smaller area is collected as a cell and taken out
        /// of remaining. A row is recorded once the scan reaches the last remaining box with at
        /// least one cell gathered, and the enclosing box is then removed too. boxes must not be
        /// empty, because its last element is read up front.
        /// </summary>
        private static List<List<Rectangle>> flkfkr(List<Rectangle> boxes)
        {
            var rows = new List<List<Rectangle>>();
            // remaining is a working copy. boxes is left untouched and drives the outer loop, so a
            // box already taken as another box's cell still gets its own pass.
            var remaining = new List<Rectangle>(boxes);
            // the inner most box(table) around a cell
            var lastBox = remaining[remaining.Count() - 1];

            foreach (var rec in boxes)
            {
                // Earlier rows may have removed the last box, so take the current one.
                lastBox = remaining.LastOrDefault();
                var cells = new List<Rectangle>();
                // Iterating a ToList snapshot allows removals from remaining inside the loop.
                foreach (var rec1 in remaining.ToList())
                {
                    var outer = rec;
                    var inner = rec1;
                    // The strict area comparison keeps a box from collecting itself or an
                    // equal-size duplicate. For example, a 100x50 box (area 5000) holds a 40x20
                    // box (area 800) if all its edges lie within.
                    var outerArea = outer.Width * outer.Height;
                    var innerArea = inner.Width * inner.Height;
                    var recLargerInner = outerArea > innerArea;

                    // Containment is inclusive, so a cell that shares an edge with its enclosing
                    // box still counts as inside.
                    var contains = (outer.Left <= inner.Left) && (outer.Top <= inner.Top) && (outer.Right >= inner.Right) && (outer.Bottom >= inner.Bottom);
                    if (recLargerInner && contains)
                    {
                        cells.Add(inner);
                        remaining.Remove(inner);
                        // The row is closed when the cell just taken is the last remaining box.
                        if (ReferenceEquals(inner, lastBox)
                        // if we insert a table with no cells or
                        // the cell is a smaller table then skip
                        && cells.Count() > 0)
                        {
                            rows.Add(cells);
                            remaining.Remove(outer);
                        }
                    }
                    // insert if there are remaining cells
                    else if (cells.Count() > 0
                        // this means there are no bigger boxes
                        && ReferenceEquals(inner, lastBox))
                    {
                        rows.Add(cells);
                        remaining.Remove(outer);
                        // finish the loop since its not getting any new boxes
                        break;
                    }
                }
            }

            var cleanedRows = new List<List<Rectangle>>();
            foreach (var row in rows)
            {
                // clean cells of remaining overlap
                var cleanedRow = flkfks(row);

                cleanedRows.Add(cleanedRow);
            }

            return cleanedRows;
        }

        /// <summary>
        /// Trims overlaps within one row. For each rectangle, the candidates picked by
        /// vbsibz.nydmqz are passed to flkfle together with it. When flkfle returns the candidate
        /// itself and the current rectangle has the larger area, the candidate is removed. The work
        /// is done on a copy, so the input row is not changed.
        /// </summary>
        private static List<Rectangle> flkfks(List<Rectangle> rectangles)
        {
            var result = new List<Rectangle>(rectangles);
            foreach (var innerRec in rectangles)
            {
                var otherFilter = new vbsibz
                {
                    bmwyab = innerRec
                };
                // The result is snapshotted so it can be removed from inside the loop. The outer
                // loop walks the original list, so a rectangle already removed is still visited as
                // innerRec.
                foreach (var outerRec in result.ToList().Where(otherFilter.nydmqz))
                {
                    var current = otherFilter.bmwyab;
                    var overlap = flkfle(current, outerRec);
                    var recLargerInner = current.Width * current.Height;
                    var recLargerOuter = outerRec.Width * outerRec.Height;

                    // in the case that the rectangle is overlapping on outer rec
                    // keep the larger rectangle
                    if (ReferenceEquals(overlap, outerRec) && recLargerInner > recLargerOuter)
                    {
                        result.Remove(outerRec);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the bounding box of a non-empty list: smallest Left and Top, largest Right and
        /// Bottom. For example, (10,10,20,5) and (40,2,10,30) span left 10, top 2, right 50 and
        /// bottom 32, giving a 40 by 30 pixel box. An empty list throws from First.
        /// </summary>
        private static Rectangle flkfkt(List<Rectangle> rectangles)
        {
            var left = rectangles.OrderBy(e => e.Left).First().Left;
            var top = rectangles.OrderBy(e => e.Top).First().Top;
            var right = rectangles.OrderBy(e => e.Right).Last().Right;
            var bottom = rectangles.OrderBy(e => e.Bottom).Last().Bottom;

            var width = right - left;
            var height = bottom - top;

            var recMearged = new Rectangle(left, top, width, height, MeasurementUnits.Pixels);
            return recMearged;
        }

        /// <summary>
        /// Reduces each row of cells to output rectangles. Single-cell rows are kept as they are,
        /// and rows of up to 8 cells that cover a small share of the page become one bounding box.
        /// Larger rows are split into lines by flkfkv and handled cell by cell, with cells removed
        /// from the row as they are emitted. At the last line, whatever is left is merged into one
        /// box. The result passes through flkflb with the page size, and duplicates are then
        /// dropped.
        /// </summary>
        private static List<Rectangle> flkfku(List<List<Rectangle>> rows,
            int pageWidth,
            int pageHeight)
        {
            // get area of page
            double pageArea = pageWidth * pageHeight;
            var result = new List<Rectangle>();

            foreach (var cells in rows)
            {
                var bounds = flkfkt(cells);
                double boundsArea = bounds.Width * bounds.Height;
                // areaRatio is the row's bounding area as a fraction of the page; for example, a
                // 500x100 row on a 1000x1000 page gives 0.05.
                var areaRatio = boundsArea / pageArea;

                // case that row has only 1 column
                if (cells.Count() == 1)
                {
                    // A row with one cell needs no merging, so that cell is emitted unchanged.
                    result.Add(cells.First());
                }
                // case that the row is small enough to be one block
                else if (cells.Count() <= 8 && areaRatio < sdruhn.aaxlij(27))
                {
                    // Small rows are collapsed into a new pixel-unit rectangle with the row's
                    // bounds.
                    var merged = new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height, MeasurementUnits.Pixels);
                    result.Add(merged);
                }
                else
                {
                    // The row's cells list shrinks in place as rectangles are emitted, so later
                    // lines only see cells that have not been consumed yet.
                    var lines = flkfkv(cells);
                    foreach (var line in lines)
                    {
                        // Once every cell is consumed, the remaining lines are skipped; flkfkt
                        // would throw on an empty list.
                        if (cells.Count() == 0)
                        {
                            continue;
                        }

                        var isOwnLine = flkfkx(line, cells, bounds.Height);
                        var group = new List<Rectangle>();
                        var collidingGroups = new List<List<Rectangle>>();
                        // bounds is recomputed from the unconsumed cells before each line, so
                        // ratios are measured against what is left of the row.
                        bounds = flkfkt(cells);
                        var decoyCells = new List<Rectangle>();

                        foreach (var cell in line)
                        {
                            var cellFilter = new vbsica
                            {
                                xyivil = cell
                            };
                            double cellWidth = cellFilter.xyivil.Width;
                            double cellHeight = cellFilter.xyivil.Height;
                            // heightRatio compares the cell's height with the current bounds
                            // height, as a floating-point fraction.
                            var heightRatio = cellHeight / bounds.Height;
                            // detect bordered blocks (if the line is not a line)
                            if (cellWidth < bounds.Width && bounds.Width - cellWidth > sdruhn.aaxlij(8) && cells.Count() > 0)
                            {
                                // These defaults apply when no colliding group is measured for
                                // this cell.
                                var heightLeft = sdruhn.aaxlij(1);
                                var heightRemainingPers = sdruhn.aaxlij(1);
                                bounds = flkfkt(cells);
                                isOwnLine = flkfkx(line, cells, bounds.Height);

                                // The cells that cellFilter.xrdlcm picks are tested against the
                                // current cell. If exactly one matches, xrdlcn adds a second set
                                // before the decision.
                                var cellsInLineCollide = cells.Where(cellFilter.xrdlcm).ToList();
                                if (cellsInLineCollide.Count() == 1)
                                {
                                    cellsInLineCollide.AddRange(cells.Where(cellFilter.xrdlcn).ToList());

                                    // this means its a vertical line not a border
                                    if (cellsInLineCollide.Count() > 1)
                                    {
                                        // Two or more matches are emitted as one bounding column
                                        // and consumed. The continue then moves on to the next
                                        // cell of the line.
                                        group.AddRange(cellsInLineCollide);
                                        var columnRec = flkfkt(group);
                                        result.Add(columnRec);

                                        foreach (var col in cellsInLineCollide)
                                        {
                                            cells.Remove(col);
                                        }

                                        group.Clear();
                                        continue;
                                    }
                                    else
                                    {
                                        collidingGroups.Add(cellsInLineCollide);
                                        group.AddRange(cellsInLineCollide);
                                        // flkfla gets all groups collected so far. Its Item2 is
                                        // taken as the height left and divided by the bounds
                                        // height to get a fraction.
                                        var spaceLeft = flkfla(collidingGroups);
                                        heightLeft = spaceLeft.Item2;
                                        // get remaining space percentage
                                        heightRemainingPers = heightLeft / bounds.Height;
                                    }
                                }
                                else if (cellsInLineCollide.Count() > 1)
                                {
                                    collidingGroups.Add(cellsInLineCollide);
                                    group.AddRange(cellsInLineCollide);
                                    // get remaining space percentage
                                    var spaceLeft = flkfla(collidingGroups);
                                    heightLeft = spaceLeft.Item2;
                                    heightRemainingPers = heightLeft / bounds.Height;
                                }

                                // case that this cell doesn't contains any other cells and is on it's own line
                                if (isOwnLine)
                                {
                                    // The decoy group is taken only when the current cell opens
                                    // the line.
                                    if (ReferenceEquals(cellFilter.xyivil, line.First()))
                                    {
                                        // use the first colliding group as decoy cells
                                        decoyCells = collidingGroups.First();
                                    }
                                    // this means lines are all table cells not decoys (bordered decoys)
                                    if (collidingGroups.Count() == line.Count())
                                    {
                                        // flkfky gets every grouped cell plus the decoy group, and
                                        // its output is emitted. Each cell of every colliding
                                        // group is then removed from the row.
                                        var borderedCells = flkfky(group, decoyCells);
                                        result.AddRange(borderedCells);
                                        foreach (var row in collidingGroups)
                                        {
                                            foreach (var rowCell in row)
                                            {
                                                cells.Remove(rowCell);
                                            }
                                        }

                                        decoyCells.Clear();
                                        group.Clear();
                                    }
                                }
                                // enough height remains and at most 8 colliding cells
                                else if (heightRemainingPers >= sdruhn.aaxlij(28) && cellsInLineCollide.Count() <= 8)
                                {
                                    // Every colliding group is moved into group and consumed from
                                    // cells before any merge.
                                    foreach (var col in collidingGroups)
                                    {
                                        group.AddRange(col);

                                        foreach (var cell2 in col)
                                        {
                                            cells.Remove(cell2);
                                        }
                                    }

                                    // The merged box is emitted at once unless the current cell is
                                    // the last of a multi-cell line; in that case the group stays
                                    // open.
                                    if (line.Count() <= 1 || !ReferenceEquals(cellFilter.xyivil, line[line.Count() - 1]))
                                    {
                                        // this means its a bordered line and should exist in cells on it's own
                                        var outerRec = flkfkt(group);
                                        result.Add(outerRec);

                                        group.Clear();
                                        collidingGroups.Clear();
                                    }
                                }
                                // more height remains and more than 8 cells are grouped
                                else if (heightRemainingPers > sdruhn.aaxlij(29) && group.Count() > 8)
                                {
                                    // detected a lonely bordered block
                                    if (collidingGroups.Count() == line.Count())
                                    {
                                        if (line.Count() != 1)
                                        {
                                            decoyCells = collidingGroups.First();
                                            var borderedCells = flkfky(group, decoyCells);
                                            result.AddRange(borderedCells);
                                            foreach (var collidingGroup in collidingGroups)
                                            {
                                                foreach (var cell2 in collidingGroup)
                                                {
                                                    cells.Remove(cell2);
                                                }
                                            }

                                            decoyCells.Clear();
                                            group.Clear();
                                            borderedCells.Clear();
                                        }
                                    }
                                    // detected a bordered block around a column of cells
                                    else if (collidingGroups.Count() == 1)
                                    {
                                        // A single colliding group is emitted as its own cells
                                        // rather than merged into one box.
                                        var columnCells = collidingGroups.First();
                                        result.AddRange(columnCells);
                                        foreach (var cell2 in columnCells)
                                        {
                                            cells.Remove(cell2);
                                        }

                                        group.Clear();
                                        collidingGroups.Clear();
                                    }
                                }
                                // case that this is the last horizontal block in a line
                                else if (ReferenceEquals(cellFilter.xyivil, line.Last()) && group.Count() > 0)
                                {
                                    // add the remaining cells into new Rectangle
                                    var outerRec = flkfkt(group);
                                    result.Add(outerRec);
                                    foreach (var groupCell in group)
                                    {
                                        cells.Remove(groupCell);
                                    }

                                    group.Clear();
                                    collidingGroups.Clear();
                                }
                            }
                            else
                            {
                                // A cell that fails the bordered-block test is emitted alone when
                                // it is tall relative to the bounds. Otherwise it joins group.
                                if (heightRatio > sdruhn.aaxlij(27))
                                {
                                    result.Add(cellFilter.xyivil);
                                    cells.Remove(cellFilter.xyivil);
                                }
                                else
                                {
                                    group.Add(cellFilter.xyivil);
                                    cells.Remove(cellFilter.xyivil);
                                    if (ReferenceEquals(cellFilter.xyivil, line.Last()))
                                    {
                                        cells.Remove(cellFilter.xyivil);
                                        if (group.Count() > 0)
                                        {
                                            // When the collected cell ends the line, the group
                                            // collected so far is emitted as one bounding
                                            // rectangle.
                                            var groupRec = flkfkt(group);

                                            result.Add(groupRec);
                                        }
                                    }
                                }

                                // handle the end of the cells in a row
                                if (ReferenceEquals(cellFilter.xyivil, line.Last()) && group.Count() > 0)
                                {
                                    // The open group is closed at the end of a line and cleared,
                                    // so the next line starts with an empty group.
                                    var groupRec = flkfkt(group);

                                    result.Add(groupRec);
                                    group.Clear();
                                }
                            }
                        }

                        // if cells still remain after all this, just make it one outer Rectangle
                        if (ReferenceEquals(line, lines.Last()) && cells.Count() > 0)
                        {
                            // Cells still unconsumed after the last line are merged into one
                            // rectangle, so no cell of the row is lost.
                            group.Clear();
                            group.AddRange(cells);
                            cells.Clear();

                            var remainingRec = flkfkt(group);

                            result.Add(remainingRec);
                            group.Clear();
                            collidingGroups.Clear();
                        }
                    }
                }
            }

            // flkflb receives every collected rectangle with the page size. Distinct then removes
            // duplicates according to Rectangle equality.
            return flkflb(result, pageWidth, pageHeight).Distinct().ToList();
        }
    }
}
