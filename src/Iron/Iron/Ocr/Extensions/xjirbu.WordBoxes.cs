/*
 * Reduces per-line lists of OpenCV rectangles to one flat list of merged boxes. hhphxf walks each
 * line in turn. A line with one box keeps it. A short line covering a small share of the image
 * becomes its union. Any other line is split by hhphxh, which filters through hhphxi, into groups
 * of similar-width boxes; each group's boxes are then matched against the boxes still in the line
 * by containment and height ratios and merged with hhphxk or split with hhphxm. Consumed boxes are
 * removed from the caller's inner lists, and the collected boxes finally go through hhphxp with
 * the image size and are made distinct.
 */
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal partial class xjirbu
    {

        private static List<Rect> hhphxf(Size imageSize,List<List<Rect>> lines)
        {
            // The image area is the denominator of every line's area ratio, so a zero-sized image
            // gives an infinite or NaN ratio rather than an exception.
            double imageArea = imageSize.Width * imageSize.Height;
            var result = new List<Rect>();
            foreach (var line in lines)
            {
                // The line's union box. An empty line makes First throw inside hhphxg, so every
                // inner list must hold at least one box.
                var thin = hhphxg(line);
                double lineArea = thin.Width * thin.Height;
                var areaRatio = lineArea / imageArea;

                if (line.Count() == 1)
                {
                    result.Add(line.First());
                }
                else if (line.Count() <= xjirwm.pdciqk(8) && areaRatio < xjirwm.pdciqn(26))
                {
                    var cchr = new Rect(thin.TopLeft.X, thin.TopLeft.Y, thin.Width, thin.Height);
                    result.Add(cchr);
                }
                else
                {
                    // Groups are lists of boxes with similar widths. When filtering leaves none,
                    // the whole line becomes one union box and is cleared, so the loop below does
                    // nothing.
                    var groups = hhphxh(line);
                    if (groups.Count() == 0)
                    {
                        result.Add(hhphxk(line));
                        line.Clear();
                    }

                    foreach (var n in groups)
                    {
                        // Computed against the full line height before this group's boxes are
                        // removed.
                        var sameHeight = hhphxj(n, line, thin.Height);

                        var newwrd = new List<Rect>();
                        // lbrush collects one list of contained boxes per box of this group, so
                        // comparing its count with n.Count() tells whether every box of the group
                        // has contributed.
                        var lbrush = new List<List<Rect>>();

                        // Recomputed because earlier groups have already removed boxes from the
                        // line, which shrinks its union.
                        thin = hhphxg(line);
                        var lsq = new List<Rect>();

                        foreach (var ch in n)
                        {
                            double currwidth = ch.Width;
                            double currheight = ch.Height;

                            double fltwidthh = currheight / thin.Height;

                            // Boxes clearly narrower than the line are treated as containers of
                            // smaller boxes. Boxes nearly as wide as the line take the else
                            // branch.
                            if (currwidth < thin.Width && thin.Width - currwidth > xjirwm.pdciqn(4))
                            {
                                double totalwid = xjirwm.pdciqn(1);
                                double totalhei = xjirwm.pdciqn(1);
                                double widavg = xjirwm.pdciqn(1);
                                double heiavg = xjirwm.pdciqn(1);

                                thin = hhphxg(line);
                                sameHeight = hhphxj(n, line, thin.Height);
                                // Finds line boxes that lie horizontally inside ch and cover its
                                // full vertical extent. ch itself matches while it is still in the
                                // line.
                                List<Rect> charr = line.Where(y =>
                                    y.Left >= ch.Left && y.Right <= ch.Right &&
                                    y.Top <= ch.Top && y.Bottom >= ch.Bottom
                                ).ToList();

                                if (charr.Count() == 1)
                                {
                                    charr.AddRange(line.Where(y =>
                                        y.Left >= ch.TopLeft.X && y.Right <= ch.BottomRight.X &&
                                        y.Top <= ch.TopLeft.Y && y.Bottom >= ch.BottomRight.Y
                                    ));

                                    // With several matches, their union is emitted as one box and
                                    // they leave the line; continue then moves on to the group's
                                    // next box.
                                    if (charr.Count > 1)
                                    {
                                        newwrd.AddRange(charr);
                                        Rect newch = hhphxk(newwrd);
                                        result.Add(newch);
                                        foreach (var nc in charr)
                                        {
                                            line.Remove(nc);
                                        }
                                        newwrd.Clear();
                                        continue;
                                    }
                                    else
                                    {
                                        lbrush.Add(charr);

                                        newwrd.AddRange(charr);

                                        (totalwid, totalhei) = hhphxl(lbrush);

                                        // Both values are relative to the current line union, so 1
                                        // means the collected boxes match the line's width or
                                        // height.
                                        widavg = totalwid / thin.Width;
                                        heiavg = totalhei / thin.Height;
                                    }
                                }
                                else if (charr.Count() > 1)
                                {
                                    lbrush.Add(charr);

                                    newwrd.AddRange(charr);

                                    (totalwid, totalhei) = hhphxl(lbrush);

                                    widavg = totalwid / thin.Width;
                                    heiavg = totalhei / thin.Height;
                                }

                                if (sameHeight)
                                {
                                    // The first box's matches become the reference set that hhphxm
                                    // uses to split the pending word.
                                    if(ch == n.First())
                                    {
                                        lsq = lbrush.First();
                                    }
                                    // Only once every box of the group has contributed matches is
                                    // the word split and its boxes removed from the line.
                                    if(lbrush.Count() == n.Count())
                                    {
                                        var ffnally = hhphxm(newwrd, lsq);
                                        result.AddRange(ffnally);
                                        foreach (var ls in lbrush)
                                        {
                                            foreach (var ls2 in ls)
                                            {
                                                line.Remove(ls2);
                                            }
                                        }
                                        lsq.Clear();
                                        newwrd.Clear();
                                    }
                                }
                                else if (heiavg >= xjirwm.pdciqn(27) && charr.Count() <= xjirwm.pdciqk(8))
                                {
                                    foreach (var l in lbrush)
                                    {
                                        newwrd.AddRange(l);
                                        foreach (var n2 in l)
                                        {
                                            line.Remove(n2);
                                        }
                                    }
                                    // The union is emitted unless the group has more than one box
                                    // and ch is the box at index n.Count() - pdciqk(4). In that
                                    // case the boxes stay pending for a later box of the group.
                                    if (n.Count() <= 1 || ch != n[n.Count() - xjirwm.pdciqk(4)])
                                    {
                                        var aaa = hhphxk(newwrd);
                                        result.Add(aaa);
                                        newwrd.Clear();
                                        lbrush.Clear();
                                    }
                                }
                                else if (heiavg > xjirwm.pdciqn(25) && newwrd.Count() > xjirwm.pdciqk(8))
                                {
                                    // Splitting needs a contribution from every box of the group
                                    // and at least two boxes. A group with a single contribution
                                    // emits its boxes unmerged instead.
                                    if (lbrush.Count() == n.Count())
                                    {
                                        if (n.Count() != 1)
                                        {
                                            lsq = lbrush.First();

                                            var ffnally = hhphxm(newwrd, lsq);
                                            result.AddRange(ffnally);
                                            foreach (var l in lbrush)
                                            {
                                                foreach (var ll in l)
                                                {
                                                    line.Remove(ll);
                                                }
                                            }
                                            lsq.Clear();
                                            newwrd.Clear();
                                            ffnally.Clear();
                                        }
                                    }
                                    else if (lbrush.Count() == 1)
                                    {
                                        var aa2 = lbrush.First();

                                        result.AddRange(aa2);
                                        foreach (var l in aa2)
                                        {
                                            line.Remove(l);
                                        }
                                        newwrd.Clear();
                                        lbrush.Clear();
                                    }
                                }
                                else if (ch == n.Last() && newwrd.Count() > 0)
                                {
                                    var fnalchar = hhphxk(newwrd);
                                    result.Add(fnalchar);

                                    foreach (var nw in newwrd)
                                    {
                                        line.Remove(nw);
                                    }

                                    newwrd.Clear();
                                    lbrush.Clear();
                                }
                            }
                            else
                            {
                                // A box nearly as wide as the line that is also tall relative to
                                // it stands alone. Shorter boxes accumulate into the pending word.
                                if (fltwidthh > xjirwm.pdciqn(26))
                                {
                                    result.Add(ch);
                                    line.Remove(ch);
                                }
                                else
                                {
                                    newwrd.Add(ch);
                                    line.Remove(ch);

                                    // On the group's last box the pending word is emitted. The
                                    // check after this emits the same union again, because newwrd
                                    // is not cleared here.
                                    if (ch == n.Last())
                                    {
                                        line.Remove(ch);
                                        if (newwrd.Count() > 0)
                                        {
                                            var fnallar = hhphxk(newwrd);
                                            result.Add(fnallar);
                                        }
                                    }
                                }
                                if (ch == n.Last() && newwrd.Count() > 0)
                                {
                                    var fnalchar = hhphxk(newwrd);
                                    result.Add(fnalchar);
                                    newwrd.Clear();
                                }
                            }
                        }

                        // After the last group, whatever boxes remain in the line are merged with
                        // those still held in the pending word into one final word. This way no
                        // box of the line is dropped.
                        if (n == groups.Last() && (line.Count() > 0 || newwrd.Count() > 0))
                        {
                            newwrd.AddRange(line);
                            line.Clear();

                            var fin33 = hhphxk(newwrd);
                            result.Add(fin33);

                            newwrd.Clear();
                            lbrush.Clear();
                        }
                    }
                }
            }
            // Distinct drops rects emitted more than once, such as the union added twice at a
            // group's last box.
            return hhphxp(result, imageSize).Distinct().ToList();
        }

        //Bounding rect of all rects
        private static Rect hhphxg(List<Rect> rects)
        {
            // Each edge comes from its own ordering, so the union spans the extreme left, top,
            // right and bottom of all boxes. For example, (0,0,10,10) and (20,5,5,10) give
            // (0,0,25,15). An empty list makes First throw.
            var minX = rects.OrderBy(r => r.TopLeft.X).First().TopLeft.X;
            var minY = rects.OrderBy(r => r.TopLeft.Y).First().TopLeft.Y;

            var maxX = rects.OrderBy(r => r.BottomRight.X).Last().BottomRight.X;
            var maxY = rects.OrderBy(r => r.BottomRight.Y).Last().BottomRight.Y;

            var width = maxX - minX;
            var height = maxY - minY;

            var union = new Rect(minX, minY, width, height);

            return union;
        }

        //Seperate target chars (char = box)
        private static List<List<Rect>> hhphxh(List<Rect> rects)
        {
            // Returns no groups for a line of zero or one box.
            var returnList = new List<List<Rect>>();
            if (rects.Count() > 1)
            {
                var sortedChars = hhphxi(rects);
                if (sortedChars.Count() == 0)
                {
                    return returnList;
                }
                var charss = new List<Rect>(sortedChars);
                // The last filtered box marks where a group ends. Rect is a value type, so this
                // comparison and List.Remove match by coordinates, and identical boxes cannot be
                // told apart.
                var charss2 = charss[charss.Count() - 1];

                foreach (var ch in sortedChars)
                {
                    var newWord = new List<Rect>();
                    var lastChars = new List<Rect>();
                    
                    // Iterates a snapshot so that boxes can be removed from charss during the
                    // pass. Boxes taken by an earlier ch are not seen again. For example, with A
                    // and B within the width tolerance of each other, C outside it, and C last:
                    // ch=A collects A and B, holds C back, and stores [A,B] on reaching C. ch=B
                    // then finds only C and stores nothing. ch=C stores [C].
                    foreach (var nc in charss.ToList())
                    {
                        var char1 = ch;
                        var char2 = nc;

                        //Char seperation
                        if (Math.Abs(char1.Width - char2.Width) < xjirwm.pdciqk(15))
                        {
                            // A single box held back after a width mismatch joins the word once a
                            // matching box follows it.
                            if (lastChars.Count() == 1)
                            {
                                newWord.Add(lastChars.First());
                                charss.Remove(lastChars.First());
                                lastChars.Clear();
                            }
                            newWord.Add(char2);
                            charss.Remove(char2);
                            if (char2 == charss2 && rects.Count() > 0)
                            {
                                returnList.Add(newWord);
                                charss.Remove(char1);
                            }
                        }
                        else
                        {
                            // A mismatching box is held back only once the word already has two or
                            // more boxes.
                            if (newWord.Count() > 1)
                            {
                                lastChars.Add(char2);
                            }
                            if (newWord.Count() > 0 && char2 == charss2)
                            {
                                returnList.Add(newWord);
                                charss.Remove(char1);
                                break;
                            }
                        }
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Keeps the boxes near the leftmost qualifying box: their X lies from firStr up to firStr
        /// plus pdciqn(6), and they exceed a minimum height and width.
        /// </summary>
        private static List<Rect> hhphxi(List<Rect> rects)
        {
            // FirstOrDefault on a struct yields a default Rect, so when no box passes the X test,
            // firStr is 0.
            var firStr = rects.Where(r => r.X > xjirwm.pdciqn(4)).OrderBy(r => r.X).FirstOrDefault().X;
            var filteredChars = rects.Where(r =>
                r.X < firStr + xjirwm.pdciqn(6) && r.X >= firStr && r.Height > xjirwm.pdciqn(5) && r.Width > xjirwm.pdciqn(6)
            ).ToList();
            var filteredChars2 = filteredChars.OrderByDescending(r => r.Height).FirstOrDefault();
            var abc = filteredChars.Where(r => r.Height > filteredChars2.Height - xjirwm.pdciqk(15)).ToList();
            return filteredChars;
        }

        /// <summary>
        /// True when the boxes lying below the group's topmost box span nearly the same height as
        /// the line. Exactly one such box, or none at all, returns false.
        /// </summary>
        private static bool hhphxj(List<Rect> group, List<Rect> line, double lineHeight)
        {
            //thin from orig
            var charss2 = group.OrderBy(xx => xx.Y).First();
            // Uses boxes of the whole line, not only the group, whose top lies strictly below the
            // group's topmost box. An empty group makes First throw.
            var lsbd = line.Where(r => r.Y > charss2.Y).ToList();
            if(lsbd.Count() <= 1)
            {
                return false;
            }
            var minY = lsbd.OrderBy(r => r.TopLeft.Y).First().TopLeft.Y;
            var maxY = lsbd.OrderBy(r => r.BottomRight.Y).Last().BottomRight.Y;
            double height = maxY - minY;

            // For example, with a line height of 40 and boxes below spanning Y 12 to 50, the span
            // is 38 and the difference is 2. The result is true when that difference is under
            // pdciqn(28).
            if (Math.Abs(lineHeight - height) < xjirwm.pdciqn(28))
            {
                return true;
            }
            return false;
        }

        //Bounding rect of a word (word = box)
        private static Rect hhphxk(List<Rect> rects)
        {
            // Works the same way as hhphxg. The width and height pass through double and are cast
            // back to int, which gives the same box for integer coordinates.
            var minX = rects.OrderBy(r => r.TopLeft.X).First().TopLeft.X;
            var minY = rects.OrderBy(r => r.TopLeft.Y).First().TopLeft.Y;

            var maxX = rects.OrderBy(r => r.BottomRight.X).Last().BottomRight.X;
            var maxY = rects.OrderBy(r => r.BottomRight.Y).Last().BottomRight.Y;

            double width = maxX - minX;
            double height = maxY - minY;

            var union = new Rect(minX, minY, (int)width, (int)height);

            return union;
        }

        //Average group width and total group height
        private static (double totalWid, double totalHei) hhphxl(List<List<Rect>> groups)
        {
            // Both sums start from pdciqn(1), not zero, so that starting value is added once to
            // the width sum before averaging and once to the height total.
            double sTot1 = xjirwm.pdciqn(1);
            double sTot2 = xjirwm.pdciqn(1);
            int sA = 0;
            double sAvg = 0;
            foreach (var c in groups)
            {
                // Each group's extent is measured from its own bounding box. An empty inner group
                // makes First throw.
                var minX = c.OrderBy(r => r.TopLeft.X).First().TopLeft.X;
                var minY = c.OrderBy(r => r.TopLeft.Y).First().TopLeft.Y;

                var maxX = c.OrderBy(r => r.BottomRight.X).Last().BottomRight.X;
                var maxY = c.OrderBy(r => r.BottomRight.Y).Last().BottomRight.Y;

                double width = maxX - minX;
                double height = maxY - minY;

                sTot1 = sTot1 + width;
                sTot2 = sTot2 + height;
                sA = sA + 1;
            }
            // The sum is a double, so an empty groups list divides by zero and gives NaN or
            // infinity instead of throwing.
            sAvg = sTot1 / sA;
            return (sAvg, sTot2);
        }

        //Seperate target chars (char = box)
        private static List<Rect> hhphxm(List<Rect> word, List<Rect> firstChars)
        {
            // Each reference box claims the word boxes lying fully inside it, and those boxes are
            // passed together to hhphxo.
            var chararr = new List<Rect>();
            var lsarr = hhphxn(firstChars);
            var wrdarr = hhphxn(word);
            foreach (var ch2 in firstChars)
            {
                var a = word.Where(linec =>
                    linec.Left >= ch2.Left && linec.Right <= ch2.Right &&
                    linec.Y >= ch2.Y && linec.Bottom <= ch2.Bottom
                ).ToList();

                if (a.Count() > 0)
                {
                    var aaas = hhphxo(a);

                    foreach (var ls in a)
                    {
                        // Claimed boxes are removed from the caller's word list. A box inside two
                        // overlapping reference boxes therefore goes only to the first, and word
                        // boxes inside no reference box do not appear in the result.
                        word.Remove(ls);
                    }

                    chararr.Add(aaas);
                }
            }

            return chararr;
        }
    }
}
