/*
 * Post-processes OCR output and finds table cells in images. On the text side, it rebuilds two
 * lines from the last filtered words of a result, finds the word under a label word, resolves a
 * list of language names, and merges each group's words into one combined word. On the image side,
 * hhphwz uses hhphxa to keep horizontal and vertical line masks and hhphxb to blend them, then
 * turns the gaps between grid lines into sorted cell rectangles. hhphxc groups nested rectangles
 * and prunes each group with hhphxd, and hhphxe attaches cells to tables whose bounds contain
 * them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using IronOcr;
using OpenCvSharp;
using Size = OpenCvSharp.Size;

namespace Iron.Ocr.Extensions;

internal partial class xjirbu
{
    private List<string> hhphwu(xjirvo result)
    {
        var lines = new List<string>();
        // Only words accepted by xjirbv.hghyej are kept, in their original order; an empty
        // filtered list makes lastIndex negative and the indexing below throws.
        var words = result.kcqkug.Where(delegate(xjirvp word)
        {
            var matches = xjirbv.hghyej(word);
            return matches;
        }).ToList();
        var lastIndex = words.Count() - xjirwm.pdciqk(1);
        string lastText = words[lastIndex].vtgoyx;
        string firstLine = "";
        string secondLine = "";
        // Both lines come from the last two filtered words only when the last word is short
        // enough; otherwise firstLine stays empty and firstLine.First() throws, so callers need a
        // short last word preceded by another word.
        if (lastText.Length < xjirwm.pdciqk(56))
        {
            firstLine = words[lastIndex - xjirwm.pdciqk(1)].vtgoyx;
            secondLine = words[lastIndex].vtgoyx;
        }

        // The loop body always runs at least once, but the guard ensures firstLine is below the
        // target length, so appending continues until that length is reached or passed.
        if (firstLine.First() == xjirwm.pdciqk(57) && firstLine.Length < xjirwm.pdciqk(58))
            do
            {
                firstLine = firstLine.Insert(firstLine.Length, xjirwl.pdciqh(6805));
            } while (firstLine.Length < xjirwm.pdciqk(58));

        var firstChars = firstLine.ToCharArray();
        var segment = "";
        // Over a fixed index range, one character value is replaced by another and the window is
        // collected into segment; firstLine must be long enough to cover the range.
        for (var index = xjirwm.pdciqk(4); index < xjirwm.pdciqk(15); index += xjirwm.pdciqk(1))
        {
            if (firstLine[index] == xjirwm.pdciqk(59))
                firstChars[index] = (char)xjirwm.pdciqk(60);
            else
                firstChars[index] = firstLine[index];

            segment += firstChars[index];
        }

        var fixedFirstLine = new string(firstChars);
        var secondChars = secondLine.ToCharArray();
        var segmentIndex = xjirwm.pdciqk(0);
        // When secondLine lacks the rebuilt segment, a fixed range of secondLine is overwritten
        // with segment's characters in order, so both secondLine and segment must be at least as
        // long as that range.
        if (!secondLine.Contains(segment))
            for (var index = xjirwm.pdciqk(37); index < xjirwm.pdciqk(61); index += xjirwm.pdciqk(1))
            {
                secondChars[index] = segment[segmentIndex];
                segmentIndex += xjirwm.pdciqk(1);
            }

        var fixedSecondLine = new string(secondChars);
        lines.Add(fixedFirstLine);
        lines.Add(fixedSecondLine);
        return lines;
    }

    private string hhphwv(string label, xjirvp[] words)
    {
        // Single throws unless exactly one word matches the label predicate; the same holds for
        // the value word below.
        var closure = new dtbskh { jevujq = label };
        var text = "";
        var labelWord = words.Where(closure.tblodu).Single();
        var concurrentBag = new ConcurrentBag<Point>();
        foreach (var word in words) concurrentBag.Add(word.vtgoyw.Center);

        // The label's own center is never picked, because hhphww only takes points strictly below
        // the origin.
        closure.jevujr = hhphww(labelWord.vtgoyw.Center, concurrentBag.ToArray());
        var valueWord = words.Where(closure.tblodv).Single();
        text = valueWord.vtgoyx;
        return text;
    }

    private Point hhphww(Point origin, Point[] points)
    {
        var nearest = default(Point);
        // closestY starts at a fixed bound, so points at or beyond it are never picked; if none
        // qualifies the result is default(Point).
        var closestY = xjirwm.pdciqn(21);
        foreach (var point in points)
            if (point.Y > origin.Y && point.Y < closestY)
            {
                // closestY tightens even when the X test fails, so the outcome depends on point
                // order: with origin (100,50), a point (300,60) seen first blocks a later aligned
                // (105,80) if the tolerance is under 200, but seen second it leaves (105,80)
                // chosen.
                closestY = point.Y;
                if (Math.Abs(origin.X - point.X) < xjirwm.pdciqm(8)) nearest = point;
            }

        return nearest;
    }

    private List<string> hhphwx(List<object> languages)
    {
        var names = new List<string>();
        // A fixed name is seeded first when one of the two flags is set and the list is longer
        // than the count from pdciqk(1).
        if (ejygpn && languages.Count > xjirwm.pdciqk(1))
            names.Add(xjirwl.pdciqh(6741));
        else if (ejygpo && languages.Count > xjirwm.pdciqk(1)) names.Add(xjirwl.pdciqh(6750));

        var resolver = new dtbskd();
        foreach (var language in languages)
        {
            // A sentinel name from the resolver means the language is unsupported, so the scan
            // aborts with a message containing that language.
            var name = resolver.ktdgcl(language);
            if (name == xjirwl.pdciqh(6670))
                throw new ExtensionAdvancedScanException(string.Format(xjirwl.pdciqh(7119), language));

            // Duplicates are dropped, and names keep their first-seen order.
            if (!names.Contains(name)) names.Add(name);
        }

        // When the other flag's seeded name also appears, it is removed; both branches return the
        // same list.
        if (ejygpn && names.Count > xjirwm.pdciqk(1) && names.Contains(xjirwl.pdciqh(6750)))
        {
            names.Remove(xjirwl.pdciqh(6750));
        }
        else if (ejygpo && names.Count > xjirwm.pdciqk(1) && names.Contains(xjirwl.pdciqh(6741)))
        {
            names.Remove(xjirwl.pdciqh(6741));
            return names;
        }

        return names;
    }

    private xjirvo hhphwy(List<xjirvo> results, int count)
    {
        // Words from all results are pooled into one list, so the groups below can draw from any
        // result.
        var closure = new dtbski { jaserp = new List<xjirvp>() };
        foreach (var result in results)
        for (var index = xjirwm.pdciqk(0); index < result.kcqkug.Length; index += xjirwm.pdciqk(1))
            closure.jaserp.Add(result.kcqkug[index]);
        var merged = new List<xjirvp>();
        var helper = new xjirbv();
        // jaserq lives on the closure and ToList runs cexbki immediately, so each pass filters
        // with that pass's value; each group must be non-empty because the anchor word is indexed
        // directly.
        for (closure.jaserq = xjirwm.pdciqk(0); closure.jaserq < count; closure.jaserq++)
        {
            var lineWords = closure.jaserp.Where(closure.cexbki).ToList();
            string joinedText = "";
            int joinedCount = xjirwm.pdciqk(0);
            float confidenceSum = xjirwm.pdciqm(9);
            float averageConfidence = xjirwm.pdciqm(9);
            for (var index = xjirwm.pdciqk(0); index < lineWords.Count; index += xjirwm.pdciqk(1))
            {
                // The first word is the anchor and is never joined here.
                if (index <= xjirwm.pdciqk(0)) continue;
                var hasValidChar = lineWords[index].vtgoyx.Any(xjirbv.hghyek);
                // Because && binds before ||, a word is skipped if it has no character accepted by
                // hghyek, or if its confidence is at or below the threshold and no higher than the
                // anchor's.
                if (lineWords[index].vtgoyy <= xjirwm.pdciqn(22) && lineWords[index].vtgoyy <= lineWords[xjirwm.pdciqk(0)].vtgoyy || !hasValidChar)
                    continue;
                if (joinedCount > xjirwm.pdciqk(0)) joinedText += xjirwl.pdciqh(6971);

                joinedText += lineWords[index].vtgoyx;
                confidenceSum += lineWords[index].vtgoyy;
                joinedCount += xjirwm.pdciqk(1);
            }

            if (joinedCount > xjirwm.pdciqk(0))
            {
                // The anchor's text and confidence are included only above the threshold, giving
                // an average over joinedCount + 1 words; the merged word always takes the anchor's
                // bounds.
                if (lineWords[xjirwm.pdciqk(0)].vtgoyy > xjirwm.pdciqn(22))
                {
                    var text = lineWords[xjirwm.pdciqk(0)].vtgoyx + xjirwl.pdciqh(6971) + joinedText;
                    averageConfidence = (lineWords[xjirwm.pdciqk(0)].vtgoyy + confidenceSum) / (joinedCount + xjirwm.pdciqk(1));
                    var word = new xjirvp(lineWords[xjirwm.pdciqk(0)].vtgoyw, text, averageConfidence);
                    merged.Add(word);
                }
                else
                {
                    var text = joinedText;
                    averageConfidence = confidenceSum / joinedCount;
                    var word = new xjirvp(lineWords[xjirwm.pdciqk(0)].vtgoyw, text, averageConfidence);
                    merged.Add(word);
                }
            }
            else
            {
                // With nothing joined, the anchor is kept unchanged, so the output has exactly
                // count words.
                merged.Add(lineWords[xjirwm.pdciqk(0)]);
            }
        }

        var mergedResult = new xjirvo(merged.ToArray());
        return mergedResult;
    }

    private static List<Rect> hhphwz(Mat image)
    {
        // The input must be a three-channel BGR image.
        var gray = image.CvtColor(ColorConversionCodes.BGR2GRAY);
        var inverted = new Mat();
        // Inverting makes dark ruled lines bright, so the binary threshold marks them as
        // foreground.
        Cv2.BitwiseNot(gray, inverted);
        var binary = inverted.AdaptiveThreshold(xjirwm.pdciqn(23), AdaptiveThresholdTypes.GaussianC,
            ThresholdTypes.Binary, xjirwm.pdciqk(62), xjirwm.pdciqn(24));
        int horizontalScale = xjirwm.pdciqk(55);
        int verticalScale = xjirwm.pdciqk(63);
        // The kernel is a one-pixel-high bar of width Cols / scale; for example, 1000 columns and
        // a scale of 20 give 50×1, so only horizontal runs at least that long survive.
        var horizontalLines = hhphxa(binary, horizontalScale, new Size(binary.Cols / horizontalScale, xjirwm.pdciqk(1)));
        var verticalLines = hhphxa(binary, verticalScale, new Size(xjirwm.pdciqk(1), binary.Rows / verticalScale));
        var grid = hhphxb(horizontalLines, verticalLines);
        var cells = new Mat();
        // Inverting the blended line mask turns cell interiors into foreground, and erosion widens
        // the separating lines so that neighbouring cells form distinct contours.
        Cv2.BitwiseNot(grid, cells);
        var eroded = cells.Erode(Cv2.GetStructuringElement(MorphShapes.Rect, new Size(xjirwm.pdciqk(7), xjirwm.pdciqk(7))));
        var thresholded = eroded.Threshold(xjirwm.pdciqn(1), xjirwm.pdciqn(23), ThresholdTypes.Binary);
        OpenCvSharp.Point[][] contours;
        // External retrieval reports only outer contours, so shapes inside a cell are not returned
        // separately.
        thresholded.FindContours(out contours, out _, RetrievalModes.External,
            ContourApproximationModes.ApproxSimple);
        var concurrentBag = new ConcurrentBag<Rect>();
        foreach (var contour in contours)
        {
            var boundingRect = Cv2.BoundingRect(contour);
            concurrentBag.Add(boundingRect);
        }

        // Boxes under 2500 pixels of area are dropped (50×50 stays, 49×51 does not), and sorting
        // by Y then X makes the result independent of bag order.
        var rects = concurrentBag.Where(delegate(Rect rect)
        {
            var area = rect.Width * rect.Height;
            var minimumArea = 2500;
            return area >= minimumArea;
        }).OrderBy(rect => rect.Y).ThenBy(rect => rect.X).ToList();
        return rects;
    }

    private static Mat hhphxa(Mat image, int scale, Size kernelSize)
    {
        var kernel = Cv2.GetStructuringElement(MorphShapes.Rect, kernelSize);
        // Erosion followed by dilation with the same kernel removes foreground runs shorter than
        // the kernel, keeping only long lines in its direction.
        var eroded = image.Erode(kernel);
        var dilated = eroded.Dilate(kernel);
        return dilated;
    }

    private static Mat hhphxb(Mat first, Mat second)
    {
        var combined = new Mat();
        // Both masks get the same weight, and the constant is added to every pixel of the blended
        // image.
        Cv2.AddWeighted(first, xjirwm.pdciqn(25), second, xjirwm.pdciqn(25), xjirwm.pdciqn(1),
            combined);
        return combined;
    }

    /// <summary>
    /// Groups rectangles contained in a strictly larger one; a group is stored only when the scan
    /// reaches the last rectangle still remaining. Throws on an empty list.
    /// </summary>
    private static List<List<Rect>> hhphxc(List<Rect> rects)
    {
        var groups = new List<List<Rect>>();
        var list = new List<Rect>();
        var remaining = new List<Rect>(rects);
        var lastRect = remaining[remaining.Count() - xjirwm.pdciqk(1)];
        foreach (var value in rects)
        {
            lastRect = remaining.LastOrDefault();
            var group = new List<Rect>();
            // The scan iterates over a snapshot because remaining shrinks during the loop.
            foreach (var item in remaining.ToList())
            {
                var candidate = item;
                var outer = value;
                var outerArea = outer.Width * outer.Height;
                var candidateArea = candidate.Width * candidate.Height;
                var isLarger = outerArea > candidateArea;
                // Edges count as inside, and the strict area test stops a rectangle from absorbing
                // itself or an equal-sized duplicate.
                var contains = (outer.TopLeft.X <= candidate.TopLeft.X &&
                                outer.TopLeft.Y <= candidate.TopLeft.Y &&
                                outer.BottomRight.X >= candidate.BottomRight.X &&
                                outer.BottomRight.Y >= candidate.BottomRight.Y);
                if (isLarger && contains)
                {
                    group.Add(candidate);
                    remaining.Remove(candidate);
                    if (candidate == lastRect && group.Count() > xjirwm.pdciqk(0))
                    {
                        groups.Add(group);
                        // Removing the outer rectangle keeps it out of later groups as a member.
                        remaining.Remove(outer);
                    }
                }
                else if (group.Count() > xjirwm.pdciqk(0) && candidate == lastRect)
                {
                    groups.Add(group);
                    remaining.Remove(outer);
                    break;
                }
            }
        }

        var result = new List<List<Rect>>();
        foreach (var group in groups)
        {
            // Each stored group is pruned by hhphxd before being returned.
            var item = hhphxd(group);
            result.Add(item);
        }

        return result;
    }

    private static List<Rect> hhphxd(List<Rect> rects)
    {
        var filtered = new List<Rect>(rects);
        foreach (var item in rects)
        {
            var closure = new dtbskj { btqjfu = item };
            // The snapshot lets filtered shrink while it is enumerated; which others are compared
            // is decided by the closure's pkgohd predicate.
            foreach (var other in filtered.ToList().Where(closure.pkgohd))
            {
                var outer = closure.btqjfu;
                var inner = other;
                var intersection = Rect.Intersect(outer, inner);
                var outerArea = outer.Width * outer.Height;
                var innerArea = inner.Width * inner.Height;
                // A rectangle is dropped when it lies wholly inside item and is smaller; item
                // keeps acting as the outer box even after it has itself been removed from
                // filtered.
                if (intersection == other && outerArea > innerArea) filtered.Remove(inner);
            }
        }

        return filtered;
    }

    private static List<xjirbw> hhphxe(List<xjirbw> tables, List<Rect> cells)
    {
        var result = new List<xjirbw>();
        foreach (var table in tables)
        {
            var tableTopLeft = table.ffqvmy.TopLeft;
            var tableBottomRight = table.ffqvmy.BottomRight;
            foreach (var cell in cells)
            {
                var cellTopLeft = cell.TopLeft;
                var cellBottomRight = cell.BottomRight;
                // Each edge passes if it is inside or within a fixed tolerance, so cells
                // overhanging the table bounds slightly are still accepted, and one cell can join
                // several tables.
                var leftInside = tableTopLeft.X <= cellTopLeft.X ||
                                 Math.Abs(tableTopLeft.X - cellTopLeft.X) < xjirwm.pdciqk(15);
                var topInside = tableTopLeft.Y <= cellTopLeft.Y ||
                                Math.Abs(tableTopLeft.Y - cellTopLeft.Y) < xjirwm.pdciqk(15);
                var rightInside = tableBottomRight.X >= cellBottomRight.X ||
                                  Math.Abs(tableBottomRight.X - cellBottomRight.X) < xjirwm.pdciqk(15);
                var bottomInside = tableBottomRight.Y >= cellBottomRight.Y ||
                                   Math.Abs(tableBottomRight.Y - cellBottomRight.Y) < xjirwm.pdciqk(15);
                var isInside = leftInside & topInside & rightInside & bottomInside;
                // Cells are added to the input table's own collection before the new xjirbw is
                // built from it.
                if (isInside) table.ffqvmz.Add(cell);
            }

            var updated = new xjirbw(table);
            result.Add(updated);
        }

        return result;
    }
}
