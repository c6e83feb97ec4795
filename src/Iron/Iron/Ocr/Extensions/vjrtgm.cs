/*
 * Turns flat OCR output into ordered word boundaries, tab-joined text, table cells and per-page
 * glyph rectangles. GenerateResult reads a coordinate list and a confidence list whose integer
 * part is a row number, then groups, filters and sorts the words row by row. FillResultText and
 * FillTables then use those words; FillTables removes each word it places in a cell, so whatever
 * is left becomes free-standing regions. CollectWordAndCharRects sends the word boxes to
 * OcrInternalsClient and splits the flat results back into one vjrtft per page in yoxthw. The
 * rectangle helpers at the end group nested boxes and merge extents.
 */
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions;

internal partial class vjrtgm
{
    /// <summary>
    /// Expects words and confidences to run in step and coordinates to hold eight ints per word.
    /// The integer part of each confidence is a row number and the fraction is stored as the word's
    /// confidence.
    /// </summary>
    private List<phwtjk> GenerateResult(List<string> words, List<int> coordinates, List<float> confidences)
    {
        var boundaryRects = new List<Rectangle>();
        var rowWordBoundaries = new List<phwtjk>();
        // Each group of eight ints gives one rectangle from its 1st, 2nd, 5th and 7th values; the
        // other four are ignored.
        for (var i = 0; i < coordinates.Count; i += 8)
        {
            var rect = new Rectangle(coordinates[i], coordinates[i + 1], coordinates[i + 4], coordinates[i + 6]);
            boundaryRects.Add(rect);
        }

        // Starts at 1 so that words with row number 0 match the first row.
        var currentRowNumber = 1;
        var currentRow = new List<phwtjk>();

        for (var index = 0; index < confidences.Count; index++)
        {
            var rowNumber = (int)System.Math.Floor(confidences[index]);
            // Example: confidences 0.9, 0.8, 1.7 give row numbers 0, 0, 1. The first two match row
            // 1; 1.7 fails the test because currentRowNumber is 1 and 1+1 is 2, so the row is
            // flushed. The counter rises by exactly one whatever the row number was, and later 1.x
            // words match row 2.
            if (currentRowNumber == rowNumber + 1)
            {
                // Drops a word whose rectangle lies wholly inside a box already kept in this row,
                // so nested duplicates are not added twice.
                var existingBoundaries = currentRow.Where(x =>
                {
                    var rect = boundaryRects[index];
                    return
                        (x.sdtubc.Left <= rect.Left &&
                         x.sdtubc.Top <= rect.Top &&
                         x.sdtubc.Right >= rect.Right &&
                         x.sdtubc.Bottom >= rect.Bottom);
                }).ToList();
                if (existingBoundaries.Count <= 0)
                {
                    var boundary =
                        new phwtjk(words[index], boundaryRects[index], confidences[index] - rowNumber, currentRowNumber);
                    // In phwtjo mode, words shorter than eight characters are skipped here. The
                    // first word of a new row is added in the else branch and never passes through
                    // this filter.
                    if (yoxthu == phwtjm.phwtjo && words[index].Length < 8) continue;
                    currentRow.Add(boundary);
                }
            }
            else
            {
                // phwtjt mode keeps items that share the same Top together; any other mode sorts
                // by sdtube and then Left.
                if (yoxthu == phwtjm.phwtjt)
                {
                    rowWordBoundaries.AddRange(SortRowItemsByLine(currentRow));
                }
                else
                {
                    rowWordBoundaries.AddRange(SortRowItems(currentRow));
                }

                currentRow.Clear();
                currentRowNumber = currentRowNumber + 1;
                var finalBoundary = new phwtjk(words[index], boundaryRects[index], confidences[index] - rowNumber,
                    currentRowNumber);
                currentRow.Add(finalBoundary);
            }
        }

        // Flushes the last row, which the loop only emits when a later row begins.
        if (currentRow.Count > 0)
        {
            if (yoxthu == phwtjm.phwtjt)
            {
                rowWordBoundaries.AddRange(SortRowItemsByLine(currentRow));
            }
            else
            {
                rowWordBoundaries.AddRange(SortRowItems(currentRow));
            }

            currentRow.Clear();
        }

        return rowWordBoundaries;
    }

    private List<phwtjk> SortRowItems(List<phwtjk> rowItems)
    {
        return rowItems.OrderBy(x => x.sdtube).ThenBy(x => x.sdtubc.Left).ToList();
    }

    private List<phwtjk> SortRowItemsByLine(List<phwtjk> rowItems)
    {
        // The first two sorts set the order within each group. GroupBy keeps that order, and the
        // outer OrderBy puts the groups in ascending Top, so only items with exactly equal Top
        // stay side by side.
        return rowItems
            .OrderBy(x => x.sdtube)
            .ThenBy(x => x.sdtubc.Left)
            .GroupBy(x => x.sdtubc.Top)
            .OrderBy(x => x.Key)
            .SelectMany(group => group).ToList();
    }

    private phwtjl FillResultText(List<phwtjk> rowItems)
    {
        // Joins the sdtubb values with a tab between neighbours, with none after the last. The
        // item list is passed on unchanged.
        var rowResultText = "";
        foreach (var rowItem in rowItems)
        {
            rowResultText += rowItem.sdtubb;
            if (rowItem != rowItems.Last()) rowResultText += "\t";
        }

        return new phwtjl(rowResultText, rowItems);
    }

    private void FillTables(List<vjrtgn> tableBlocks, phwtjl wordbreakWrapper, out List<IronOcr.Extension.AdvancedScan.TableInfo> tableInfos,
        out List<IronOcr.Extension.AdvancedScan.NoOutlineRegion> noOutlineRegions)
    {
        var cellInfos = new List<IronOcr.Extension.AdvancedScan.CellInfo>();
        var columnWidths = new List<float>();
        tableInfos = new List<IronOcr.Extension.AdvancedScan.TableInfo>();
        noOutlineRegions = new List<IronOcr.Extension.AdvancedScan.NoOutlineRegion>();

        // Changes wordbreakWrapper.otsubl in place: every word placed in a cell is removed, so a
        // word goes to the first cell that fully contains it and the caller's list shrinks.
        foreach (var block in tableBlocks)
        {
            foreach (var cellRect in block.hieugk)
            {
                // A word counts only if its sdtubc lies fully inside the cell; words that cross a
                // cell edge stay in otsubl.
                var cellWords = wordbreakWrapper.otsubl
                    .Where(x => x.sdtubc.Left >= cellRect.Left &&
                                x.sdtubc.Top >= cellRect.Top &&
                                x.sdtubc.Right <= cellRect.Right &&
                                x.sdtubc.Bottom <= cellRect.Bottom)
                    .ToList();

                if (cellWords == null) continue;
                var cellWidth = 0f;
                var cellString = "";
                var cellWordCount = 0;
                foreach (var word in cellWords)
                {
                    var index = wordbreakWrapper.otsubl.IndexOf(word);
                    cellWidth += wordbreakWrapper.otsubl[index].sdtubd;
                    cellString += wordbreakWrapper.otsubl[index].sdtubb;
                    if (word != cellWords.Last()) cellString += "\t";
                    cellWordCount = cellWordCount + 1;
                    wordbreakWrapper.otsubl.RemoveAt(index);
                }

                var cellInfo = new IronOcr.Extension.AdvancedScan.CellInfo(cellRect, cellString);
                cellInfos.Add(cellInfo);
                // Adds the mean sdtubd of the cell's words. Example: two words with 12 and 18 give
                // 15.
                columnWidths.Add(cellWidth / cellWordCount);
            }

            // Sorts cells in reading order: ascending Top, then Left, with cells that have equal
            // Top grouped together.
            var sortedCells = cellInfos
                .OrderBy(x => x.Rectangle.Top)
                .ThenBy(x => x.Rectangle.Left)
                .GroupBy(x => x.Rectangle.Top)
                .OrderBy(x => x.Key)
                .SelectMany(group => group)
                .ToList();


            // Passes a copy because cellInfos is cleared and reused for the next block.
            var tableInfo = new IronOcr.Extension.AdvancedScan.TableInfo(new List<IronOcr.Extension.AdvancedScan.CellInfo>(sortedCells),
                block.hieugl,
                block.hieugn);
            tableInfos.Add(tableInfo);
            cellInfos.Clear();
        }

        // Every word no table cell claimed becomes a NoOutlineRegion with its rectangle, text and
        // sdtube.
        for (var i = 0; i < wordbreakWrapper.otsubl.Count; i++)
        {
            var region = new IronOcr.Extension.AdvancedScan.NoOutlineRegion(wordbreakWrapper.otsubl[i].sdtubc, wordbreakWrapper.otsubl[i].sdtubb, wordbreakWrapper.otsubl[i].sdtube);
            noOutlineRegions.Add(region);
        }
    }

    private List<IronOcr.OcrInternalsClient.SpRect> GetAllRectsForSp(List<phwtjk> wordBoundaries)
    {
        return wordBoundaries.Select(x =>
                new IronOcr.OcrInternalsClient.SpRect(x.BoundarywithoutBoundaryInset.X,
                    x.BoundarywithoutBoundaryInset.Y,
                    x.BoundarywithoutBoundaryInset.Width,
                    x.BoundarywithoutBoundaryInset.Height))
            .ToList();
    }

    /// <summary>
    /// Raw results use fourteen ints per rectangle, of which only indices 0, 1, 4 and 6 are read; a
    /// trailing part shorter than fourteen would go out of range.
    /// </summary>
    private static List<Rectangle> ConvertRawToRectangles(int[] rawRects)
    {
        var rectanglesList = new List<Rectangle>(rawRects.Length / 14);
        for (var i = 0; i < rawRects.Length; i += 14)
        {
            rectanglesList.Add(new Rectangle(
                rawRects[i],
                rawRects[i + 1],
                rawRects[i + 4],
                rawRects[i + 6]
            ));
        }

        return rectanglesList;
    }

    private void CollectWordAndCharRects(List<AnyBitmap> bitmaps, List<phwtjk> wordBoundaries, List<IronOcr.OcrInternalsClient.SpRect> forbiddenRects = null)
    {
        // Reset before the early return, so an empty word list leaves yoxthw as an empty list.
        yoxthw = new List<vjrtft>();
        var allSpRects = GetAllRectsForSp(wordBoundaries);
        if (allSpRects.Count == 0) return;

        IronOcr.OcrInternalsClient.Instance.GetWordAndCharRectsForSearchablePdf(bitmaps,
            allSpRects,
            forbiddenRects,
            out var wordPdfRawRects,
            out var wordTxtRawRects,
            out var charsPerWordSizes,
            out var charsPerWordRects,
            out var charsPerWordTexts);

        // One vjrtft is built for every page index from 0 to the highest Page, including pages
        // with no words, so the list index matches the page number.
        var totalRows = allSpRects.Max(x => x.Page) + 1;

        var wordPdfRectPointer = 0;
        var wordTxtRectPointer = 0;
        var totalCharIndex = 0;

        var wordPdfAllRects = ConvertRawToRectangles(wordPdfRawRects);
        var wordTxtAllRects = ConvertRawToRectangles(wordTxtRawRects);

        for (var row = 0; row < totalRows; row++)
        {
            var pageResult = new vjrtft();
            var rowCount = allSpRects.Count(x => x.Page == row);

            // The per-word arrays are read in consecutive slices, so the rects must be ordered by
            // page for each slice to belong to this page.
            var rowCharsPerWordSizes = new List<int>(charsPerWordSizes.Skip(totalCharIndex).Take(rowCount));
            var rowCharRectSizes = new List<int>(charsPerWordRects.Skip(totalCharIndex).Take(rowCount));

            // Words-with-glyphs output
            pageResult.hiaygn = allSpRects.Where(x => x.Page == row)
                .Select(x => new Rectangle(x.X, x.Y, x.Width, x.Height)).ToList();
            pageResult.hiaygo = wordBoundaries.Where(x => x.Page == row)
                .Select(x => x.sdtubb).ToList();
            pageResult.hiaygp = wordBoundaries.Where(x => x.Page == row)
                .Select(x => x.sdtubd).ToList();

            // Words-plain-text output
            pageResult.hiaygs = new List<int>(charsPerWordTexts.Skip(totalCharIndex).Take(rowCount));

            // Each size says how many rectangles this word owns in the flat list. Example: sizes 3
            // and 2 take rectangles 0–2 and then 3–4, and the shared pointer carries over to the
            // next page.
            for (var s = 0; s < rowCharsPerWordSizes.Count; s++)
            {
                var wordCharRectList = wordPdfAllRects.GetRange(wordPdfRectPointer, rowCharsPerWordSizes[s]);
                wordPdfRectPointer += rowCharsPerWordSizes[s];
                pageResult.hiaygq.Add(wordCharRectList);
            }

            // Same slicing as above, applied to the text rectangles and charsPerWordRects with
            // their own pointer.
            for (var v = 0; v < rowCharRectSizes.Count; v++)
            {
                var wordCharRectList = wordTxtAllRects.GetRange(wordTxtRectPointer, rowCharRectSizes[v]);
                wordTxtRectPointer += rowCharRectSizes[v];
                pageResult.hiaygr.Add(wordCharRectList);
            }

            totalCharIndex += rowCount;
            yoxthw.Add(pageResult);
        }
    }

    /// <summary>
    /// Reads the last element up front, so the list must not be empty. A container's group is
    /// recorded only when its scan reaches the last input rectangle. Enclosed boxes are removed
    /// from rectCopy as they are claimed, so each box joins at most one group.
    /// </summary>
    private static List<List<Rectangle>> FindEnclosedBoxes(List<Rectangle> rects)
    {
        var sortedByWordBoxes = new List<List<Rectangle>>();
        var rectCopy = new List<Rectangle>(rects);
        var lastRectangle = rectCopy[rectCopy.Count() - 1];
        foreach (var outterWord in rects)
        {
            var outerBox = new List<Rectangle>();
            // Iterates over a snapshot because rectCopy is changed inside the loop.
            foreach (var loopWord in rectCopy.ToList())
            {
                var containingRect = outterWord;
                var smallerRect = loopWord;
                var containingRectArea = containingRect.Width * containingRect.Height;
                var smallerRectArea = smallerRect.Width * smallerRect.Height;
                // Requires strictly larger area, so a rectangle never encloses itself or an
                // equal-sized twin.
                var isBiggerThanOthers = containingRectArea > smallerRectArea;
                var isEnclosing = containingRect.Left <= smallerRect.Left &&
                                  containingRect.Top <= smallerRect.Top &&
                                  containingRect.Right >= smallerRect.Right &&
                                  containingRect.Bottom >= smallerRect.Bottom;
                if (isBiggerThanOthers && isEnclosing)
                {
                    outerBox.Add(smallerRect);
                    rectCopy.Remove(smallerRect);
                    if (smallerRect == lastRectangle && outerBox.Count() > 0)
                    {
                        sortedByWordBoxes.Add(outerBox);
                        rectCopy.Remove(containingRect);
                    }
                }
                else
                {
                    if (outerBox.Count() > 0 && smallerRect == lastRectangle)
                    {
                        sortedByWordBoxes.Add(outerBox);
                        rectCopy.Remove(containingRect);
                        break;
                    }
                }
            }
        }

        // Each group is then reduced by WashBoxesBy.
        var washedByWordBoxes = new List<List<Rectangle>>();
        foreach (var loopSoretedByWordBoxes in sortedByWordBoxes)
        {
            var washedBoxes = WashBoxesBy(loopSoretedByWordBoxes);
            washedByWordBoxes.Add(washedBoxes);
        }

        return washedByWordBoxes;
    }

    /// <summary>
    /// Removes a box from the copy when diyfur on a pair returns that box and its area is smaller
    /// than its partner's. Checks run against the original list, so a box already removed can still
    /// cause others to be removed.
    /// </summary>
    private static List<Rectangle> WashBoxesBy(List<Rectangle> loopWords)
    {
        var copyLoopWord = new List<Rectangle>(loopWords);
        foreach (var loopWord in loopWords)
        {
            foreach (var loopCopyOfLoopWord in copyLoopWord.Where(x => x != loopWord).ToList())
            {
                var OuterBox = loopWord;
                var smallerRect = loopCopyOfLoopWord;
                var BiggerRect = diyfur(OuterBox, smallerRect);
                var smallerBoxArea = smallerRect.Width * smallerRect.Height;
                var biggerBoxArea = OuterBox.Width * OuterBox.Height;
                if (BiggerRect == smallerRect)
                {
                    if (smallerBoxArea < biggerBoxArea)
                    {
                        copyLoopWord.Remove(smallerRect); // remove the nested smaller box
                    }
                }
            }
        }

        return copyLoopWord;
    }

    /// <summary>
    /// Takes the smallest Left and Top and the largest Right and Bottom. Example: boxes spanning
    /// Left–Right 0–10 and 5–15 and Top–Bottom 0–10 and 20–25 give Left 0, Top 0, width 15 and
    /// height 25.
    /// </summary>
    private static Rectangle GetEnclosingRect(List<Rectangle> rects)
    {
        var left = rects.OrderBy(x => x.Left).First().Left;
        var top = rects.OrderBy(x => x.Top).First().Top;
        var right = rects.OrderBy(x => x.Right).Last().Right;
        var bottom = rects.OrderBy(x => x.Bottom).Last().Bottom;
        var width = right - left;
        var height = bottom - top;
        return new Rectangle(left, top, width, height);
    }
}
