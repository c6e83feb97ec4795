using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal partial class lnaako
    {
        private List<lnaako.xmcsfp> SortWords(List<lnaako.xmcsfp> words)
        {
            // GroupBy keeps the element order from the earlier sorts inside each group, and
            // OrderBy is stable. So within a line the words keep the order set by the first two
            // sorts.
            return words
                // Sort the words by their center x coordinate.
                .OrderBy(word => word.apbels.fkmrt)
                // Then sort them by their average height.
                .ThenBy(word => word.apbelt)
                // Group them into horizontal lines by using their averagecharheight and top coordinate.
                .GroupBy(word => word.apbels.npvix(-lnaca.laba(29)))
                // Sort the groups from top to bottom.
                .OrderBy(group => group.Key)
                // Flatten the groups into a single list of words.
                .SelectMany(group => group)
                .ToList();
        }

        // Combine the ocrWords list into a single string.
        private lnaako.xmcsfq CombineWords(List<lnaako.xmcsfp> words)
        {
            var text = "";

            foreach (var word in words)
            {
                text += word.apbelr;
                // The separator goes between words, never after the final one. An empty list gives
                // empty text.
                if (word != words.Last()) text += lnabdn.iciglr(21979);
            }
            return new lnaako.xmcsfq(text, words);
        }

        private void BuildTables(List<lnaakp> tables, lnaako.xmcsfq combined, out List<IronOcr.Extension.AdvancedScan.TableInfo> tableInfos, out List<IronOcr.Extension.AdvancedScan.NoOutlineRegion> noOutlineRegions)
        {
            var cellInfos = new List<IronOcr.Extension.AdvancedScan.CellInfo>();
            var cellHeights = new List<float>();
            tableInfos = new List<IronOcr.Extension.AdvancedScan.TableInfo>();
            noOutlineRegions = new List<IronOcr.Extension.AdvancedScan.NoOutlineRegion>();

            // Sort every table's words, add cells to table and convert to table infos.
            foreach (var table in tables)
            {
                // Get all words that belong to a cell.
                foreach (var cell in table.icepkx)
                {
                    // Each word goes only to the first cell that claims it, because it is removed
                    // from the shared list below. Whatever no cell claims becomes a loose region
                    // at the end.
                    var cellWords = combined.iiuxmi.Where(r => r.apbels.uanpps(cell)).ToList();
                    if (cellWords == null) continue;
                    // Combine words into a single string
                    var heightSum = lnabdo.iciglw(0);
                    var cellText = "";
                    var wordCount = lnabdo.iciglu(0);
                    foreach (var word in cellWords)
                    {
                        // Sum the box heights
                        var index = combined.iiuxmi.IndexOf(word);
                        // IndexOf is needed because removals shift positions in the shared list,
                        // so indexes into cellWords do not match it.
                        heightSum += combined.iiuxmi[index].apbelt;
                        cellText += combined.iiuxmi[index].apbelr;
                        if (word != cellWords.Last()) cellText += lnabdn.iciglr(21981);
                        // To average the box heights.
                        wordCount += lnabdo.iciglu(1);

                        // Last used word must be removed from the list.
                        combined.iiuxmi.RemoveAt(index);
                    }
                    // Create cell info and add it to the Table
                    var cellInfo = new IronOcr.Extension.AdvancedScan.CellInfo(cell, cellText);
                    cellInfos.Add(cellInfo);
                    // Get the box heights of the cell.
                    cellHeights.Add(heightSum / wordCount);
                }
                // Sort the cells horizontally and vertically in a grid pattern
                var sortedCells = cellInfos
                    .OrderBy(r => r.xkbfu.fkmrt)
                    .ThenBy(r => r.xkbfu.npvix(-lnaca.laba(29)))
                    .GroupBy(r => r.xkbfu.npvix(-lnaca.laba(29)))
                    .OrderBy(group => group.Key)
                    .SelectMany(group => group)
                    .ToList();

                // A copy is passed because cellInfos is reused and cleared for the next table.
                var tableInfo = new IronOcr.Extension.AdvancedScan.TableInfo(new List<IronOcr.Extension.AdvancedScan.CellInfo>(sortedCells), table.icepky, table.icepla);
                tableInfos.Add(tableInfo);
                cellInfos.Clear();
            }
            // Cells that not located in the table grid, convert to NoOutlineRegion.
            for (var index = lnabdo.iciglu(0); index < combined.iiuxmi.Count; index += lnabdo.iciglu(1))
            {
                IronOcr.Extension.AdvancedScan.NoOutlineRegion region = new IronOcr.Extension.AdvancedScan.NoOutlineRegion(combined.iiuxmi[index].apbels, combined.iiuxmi[index].apbelr, combined.iiuxmi[index].apbelu);
                noOutlineRegions.Add(region);
            }
        }

        private List<IronOcr.OcrInternalsClient.SpRect> GetWordRects(List<lnaako.xmcsfp> words)
        {
            return words.Select(word => word.apbels).ToList();
        }

        private static List<EvtaLiaware.Drawing.Rectangle> ToRectangles(int[] values)
        {
            // Each rectangle comes from a fixed-size record of values. The capacity divisor and
            // the loop step use the same stride, and only four fields of each record are read.
            var rectangles = new List<EvtaLiaware.Drawing.Rectangle>(values.Length / lnabdo.iciglu(14));
            for (var index = lnabdo.iciglu(0); index < values.Length; index += lnabdo.iciglu(14))
            {
                rectangles.Add(new EvtaLiaware.Drawing.Rectangle(values[index], values[index + lnabdo.iciglu(1)], values[index + lnabdo.iciglu(4)], values[index + lnabdo.iciglu(6)]));
            }
            return rectangles;
        }

        /// <summary>
        /// Adds the coordinates of the words and their respective letter rectangles to the boxes dictionary.
        /// </summary>
        /// <param name="pages"></param>
        /// <param name="words"></param>
        /// <param name="tables"></param>
        private void FillPageBoxes(List<EvtaLiaware.Drawing.AnyBitmap> pages, List<lnaako.xmcsfp> words, List<IronOcr.OcrInternalsClient.SpRect> tables = null)
        {
            edejqy = new List<lnaajv>();
            var wordRects = GetWordRects(words);

            // With no words the native call is skipped and edejqy stays empty.
            if (wordRects.Count == lnabdo.iciglu(0)) return;

            int[] letterRects, lineRects, letterCounts, lineCounts, wordLengths;

            IronOcr.OcrInternalsClient.Instance.GetWordAndCharRectsForSearchablePdf(pages, wordRects, tables, out letterRects, out lineRects, out letterCounts, out lineCounts, out wordLengths);

            // cant's use words.Count as pageCount because sometimes that's wrong. lineRect is used instead.
            int pageCount = wordRects.Max(r => r.jkxys) + lnabdo.iciglu(1);
            // These offsets carry across pages and only move forward. letterOffset and lineOffset
            // advance by the counts summed so far, and wordOffset by each page's word count.
            int letterOffset = lnabdo.iciglu(0);
            int lineOffset = lnabdo.iciglu(0);
            int wordOffset = lnabdo.iciglu(0);

            // Convert the letter rectangles to a list of rectangles containing all the letter boxes on all pages of the pdf
            var allLetterRects = ToRectangles(letterRects);
            var allLineRects = ToRectangles(lineRects);

            // Finally fill the data class
            for (int PageCounter = lnabdo.iciglu(0); PageCounter < pageCount; ++PageCounter)
            {
                var pdf = new lnaajv();
                // A page with no words still adds an empty entry, so each entry's index stays
                // equal to its page number.
                int wordnumb = wordRects.Count(r => r.jkxys == PageCounter);
                // Convert header row per page match the cell match data
                var pageLetterCounts = new List<int>(letterCounts.Skip(wordOffset).Take(wordnumb));
                // letterCounts, lineCounts and wordLengths hold one entry per word. Each page
                // reads the next wordnumb entries, so words must come grouped by page in ascending
                // page order.
                var pageLineCounts = new List<int>(lineCounts.Skip(wordOffset).Take(wordnumb));

                // get all word rects from a page
                pdf.lxcxei = wordRects.Where(r => r.jkxys == PageCounter).Select(r => r.xkbfu).ToList();

                // get all ocr words from a page
                pdf.lxcxej = words.Where(r => r.jkxys == PageCounter).Select(r => r.apbelr).ToList();

                // get wordNumb word length list from a page
                pdf.lxcxem = new List<int>(wordLengths.Skip(wordOffset).Take(wordnumb));

                // get the letters of the words from a page
                // access the superList by keeping track of added item and defining a limit
                for (int j = lnabdo.iciglu(0); j < pageLetterCounts.Count; j += lnabdo.iciglu(1))
                {
                    // GetRange throws if the counts ask for more rectangles than letterRects holds
                    // from this offset.
                    var range = allLetterRects.GetRange(letterOffset, pageLetterCounts[j]);
                    letterOffset += pageLetterCounts[j];
                    pdf.lxcxek.Add(range);
                }
                for (int j = lnabdo.iciglu(0); j < pageLineCounts.Count; j += lnabdo.iciglu(1))
                {
                    var range = allLineRects.GetRange(lineOffset, pageLineCounts[j]);
                    lineOffset += pageLineCounts[j];
                    pdf.lxcxel.Add(range);
                }
                // change the offsets
                wordOffset += wordnumb;

                // add it to the list
                edejqy.Add(pdf);
            }
        }

        private static List<List<EvtaLiaware.Drawing.Rectangle>> FindTables(List<EvtaLiaware.Drawing.Rectangle> boxes)
        {
            var tables = new List<List<EvtaLiaware.Drawing.Rectangle>>();

            var remaining = new List<EvtaLiaware.Drawing.Rectangle>(boxes);
            // At the beginning just get it from the end of the list so whe can compare it.
            var lastBox = remaining[remaining.Count() - lnabdo.iciglu(1)];

            foreach (var interestButton in boxes)
            {
                // Earlier tables may have removed the last box, so take the current one.
                lastBox = remaining.LastOrDefault();
                var containedBoxes = new List<EvtaLiaware.Drawing.Rectangle>();
                // A snapshot is iterated because remaining shrinks inside the loop.
                foreach (var potentialButton in remaining.ToList())
                {
                    EvtaLiaware.Drawing.Rectangle bigger, smaller, container;
                    // Swap the rectangles if the second one has the biggest area.
                    bool interestIsBigger;
                    // On equal areas the other box counts as bigger, so the box of interest acts
                    // as a container only when it is strictly larger. Comparing a box with itself
                    // also lands in the else branch.
                    if (interestButton.Width * interestButton.Height > potentialButton.Width * potentialButton.Height)
                    {
                        bigger = interestButton;
                        smaller = potentialButton;
                        interestIsBigger = true;
                    }
                    else
                    {
                        bigger = potentialButton;
                        smaller = interestButton;
                        interestIsBigger = false;

                    }
                    // Positionlar eşit olan durumlar için de kapsayıcı kullanıyoruz.
                    container = bigger.Left <= smaller.Left && bigger.Top <= smaller.Top &&
                         bigger.Right >= smaller.Right && bigger.Bottom >= smaller.Bottom ? bigger : null;

                    if (container != null && interestIsBigger)
                    {
                        // Add contained box in container to the container's array.
                        containedBoxes.Add(smaller);
                        // remove match box from list
                        remaining.Remove(smaller);

                        // First checks is needed because when there are no contained box, it is impossible to form a table.
                        // Second checks is for box is the last element of the list because when it is the last element, it is impossible to be a container.
                        if (smaller == lastBox && containedBoxes.Count() > lnabdo.iciglu(0))
                        {
                            tables.Add(containedBoxes);
                            remaining.Remove(bigger);
                        }
                    }
                    else
                    {
                        // When there are contained boxes and the last element of the list is reached, the interest box is a container.
                        if (containedBoxes.Count() > lnabdo.iciglu(0) && potentialButton == lastBox)
                        {
                            // Form the table.
                            tables.Add(containedBoxes);
                            // break stops the scan for this box once its table is formed.
                            remaining.Remove(interestButton);
                            break;
                        }
                    }
                }
            }

            // Remove all cells which are inside each table
            var result = new List<List<EvtaLiaware.Drawing.Rectangle>>();
            foreach (var table in tables)
            {
                var cells = RemoveInnerCells(table);
                result.Add(cells);
            }

            return result;
        }

        /// <summary>
        /// Remove all cells which are inside each table.
        /// </summary>
        /// <param name="cells"></param>
        /// <returns></returns>
        private static List<EvtaLiaware.Drawing.Rectangle> RemoveInnerCells(List<EvtaLiaware.Drawing.Rectangle> cells)
        {
            var result = new List<EvtaLiaware.Drawing.Rectangle>(cells);

            // comparing each to all others
            foreach (var interestBox in cells)
            {
                // If the ractangles doesn't overlap just skip
                foreach (var potentialBox in result.ToList().Where(r => interestBox.Left <= r.Left && interestBox.Top <= r.Top && interestBox.Right >= r.Right && interestBox.Bottom >= r.Bottom))
                {
                    var container = vbkfxo(interestBox, potentialBox);
                    int interestArea = interestBox.Width * interestBox.Height;
                    int potentialArea = potentialBox.Width * potentialBox.Height;
                    if (container == potentialBox)
                    {
                        // Remove the smaller one.
                        if (interestArea > potentialArea)
                        {
                            result.Remove(potentialBox);
                        }
                    }
                }
            }
            return result;
        }

        private static EvtaLiaware.Drawing.Rectangle GetBoundingRectangle(List<EvtaLiaware.Drawing.Rectangle> rectangles)
        {
            // An empty list throws at First(). For (10,20,30,40) and (50,5,10,10): left 10, top 5,
            // right 60, bottom 60, giving width 50 and height 55.
            int left = rectangles.OrderBy(e => e.Left).First().Left;
            int top = rectangles.OrderBy(e => e.Top).First().Top;
            int right = rectangles.OrderBy(e => e.Right).Last().Right;
            int bottom = rectangles.OrderBy(e => e.Bottom).Last().Bottom;
            int width = right - left;
            int height = bottom - top;
            return new EvtaLiaware.Drawing.Rectangle(left, top, width, height);
        }
    }
}
