/*
 * Geometry and text helpers shared by the tetisy class. The rectangle helpers measure group
 * extents, merge small neighbouring boxes into wider ones, and compute overlaps.
 * MergeAdjacentBoxes builds its output through GetBoundingBox, and GetIntersectionArea depends on
 * GetIntersection, which depends on Intersects. The text helpers resolve distinct names for items
 * according to the instance field wyjveq, build a keyword regex from dbuitx, and turn MRZ lines
 * into a PassportInfo by passing one combuj instance by reference through a fixed sequence of
 * extractors. NormalizeDate tries the patterns dbuitt, dbuitv, dbuitu and dbuitw in turn, using
 * ExpandTwoDigitYear, ParseMonthName and IsValidDate.
 */
using EvtaLiaware.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal partial class tetisy
    {
        /// <summary>
        /// Each group's extent runs from its smallest Left and Top to its largest Right and Bottom,
        /// so members need not touch: (0,0,10,5) and (12,1,8,6) give width 20 and height 7. Widths
        /// are divided by the running count, but heights come back as a sum, not an average. An
        /// empty inner group makes First() throw InvalidOperationException.
        /// </summary>
        private static (double, double) GetAverageWidthAndTotalHeight(List<List<Rectangle>> groups)
        {
            var totalWidth = (double)tetjmj.ahrtgh(1);
            var totalHeight = (double)tetjmj.ahrtgh(1);
            var count = tetjmj.ahrtge(0);
            foreach (var group in groups)
            {
                var left = group.OrderBy(item => item.Left).First().Left;
                var top = group.OrderBy(item => item.Top).First().Top;
                var right = group.OrderBy(item => item.Right).Last().Right;
                var bottom = group.OrderBy(item => item.Bottom).Last().Bottom;
                var width = (double)(right - left);
                var height = (double)(bottom - top);
                totalWidth += width;
                totalHeight += height;
                count += tetjmj.ahrtge(1);
            }
            var averageWidth = totalWidth / count;
            return (averageWidth, totalHeight);
        }

        /// <summary>
        /// Groups boxes that sit side by side on roughly the same top line and replaces each group
        /// with one or more bounding boxes. The caller's list is changed in place: grouped members
        /// are removed and the merged boxes are appended. A sorted copy is returned.
        /// </summary>
        private static List<Rectangle> MergeAdjacentBoxes(List<Rectangle> boxes, int pageWidth, int pageHeight)
        {
            var pageArea = (double)(pageWidth * pageHeight);
            // Iterating a copy lets the loop remove from and append to boxes. Merged boxes added
            // to boxes are not in the snapshot, so they are not revisited in this call.
            var snapshot = new List<Rectangle>(boxes);
            var merged = new List<Rectangle>();
            foreach (var current in snapshot)
            {
                var chunks = new List<Rectangle>();
                var group = new List<Rectangle>();
                var width = (double)current.Width;
                var height = (double)current.Height;
                var area = width * height;
                var left = current.Left;
                var top = current.Top;
                var right = (double)left + width;
                // The three ratios compare the box with the page. Only a box under all three
                // tetjmj limits, and not already merged, may start a group.
                var widthRatio = width / pageWidth;
                var heightRatio = height / pageHeight;
                var areaRatio = area / pageArea;
                if (widthRatio < tetjmj.ahrtgh(33) && heightRatio < tetjmj.ahrtgh(16) && areaRatio < tetjmj.ahrtgh(22) && !merged.Contains(current))
                {
                    // Where runs lazily, so merged.Contains is checked for each candidate as the
                    // scan proceeds. A box merged earlier in this same scan is therefore skipped.
                    var others = snapshot.ToList().Where(item => !item.Equals(current) && !merged.Contains(item));
                    foreach (var other in others)
                    {
                        var anchor = current;
                        var candidate = other;
                        if (group.Count() == 0)
                        {
                            // The first partner must have its Left near the current box's right
                            // edge and its Top near the current box's Top. Both boxes then move
                            // from boxes into the group.
                            if (Math.Abs(right - candidate.Left) < tetjmj.ahrtgh(19) && Math.Abs(top - candidate.Top) < tetjmj.ahrtge(34))
                            {
                                group.Add(anchor);
                                group.Add(candidate);
                                boxes.Remove(anchor);
                                boxes.Remove(candidate);
                                merged.Add(anchor);
                                merged.Add(candidate);
                            }
                        }
                        else
                        {
                            // The group's right edge is estimated as the anchor's Left plus the
                            // summed member widths, so gaps between members are ignored. For
                            // example, left 100 with widths 30 and 40 gives 170, even if the
                            // second box starts at 135.
                            var groupWidth = (double)group.Select(item => item.Width).Sum();
                            var groupRight = left + groupWidth;
                            // A candidate joins if either its Left or its Right lies near that
                            // estimate and its Top is close to the anchor's Top.
                            if (Math.Abs(groupRight - candidate.Left) < tetjmj.ahrtge(32) || Math.Abs(groupRight - candidate.Right) < tetjmj.ahrtge(34))
                            {
                                if (Math.Abs(top - candidate.Top) < tetjmj.ahrtge(34))
                                {
                                    group.Add(candidate);
                                    boxes.Remove(candidate);
                                    merged.Add(candidate);
                                }
                            }
                        }
                    }
                }
                // A group whose size falls between the two tetjmj bounds collapses into a single
                // bounding box.
                if (group.Count() <= tetjmj.ahrtge(8) && group.Count() > tetjmj.ahrtge(0))
                {
                    boxes.Add(GetBoundingBox(group));
                }
                else if (group.Count() > tetjmj.ahrtge(8))
                {
                    // Larger groups are split into several chunk boxes. The remainder of the group
                    // size modulo the tetjmj chunk constant selects the splitting pattern.
                    var chunk = new List<Rectangle>();
                    if (group.Count() % tetjmj.ahrtge(6) == 0)
                    {
                        foreach (var box in group)
                        {
                            if (chunk.Count() < tetjmj.ahrtge(6))
                            {
                                chunk.Add(box);
                                // A ReferenceEquals test against group.Last() identifies the final
                                // box, which closes the last chunk inside the loop.
                                if (ReferenceEquals(box, group.Last()))
                                {
                                    chunks.Add(GetBoundingBox(chunk));
                                    chunk.Clear();
                                }
                            }
                            else
                            {
                                // When a chunk is full, its bounding box is emitted and the
                                // current box starts the next chunk.
                                chunks.Add(GetBoundingBox(chunk));
                                chunk.Clear();
                                chunk.Add(box);
                            }
                        }
                    }
                    else if (group.Count() % tetjmj.ahrtge(6) == tetjmj.ahrtge(1))
                    {
                        foreach (var box in group)
                        {
                            // In this pattern, every box except the last fills chunks up to the
                            // smaller tetjmj size.
                            if (!ReferenceEquals(box, group.Last()))
                            {
                                if (chunk.Count() < tetjmj.ahrtge(4))
                                {
                                    chunk.Add(box);
                                }
                                else
                                {
                                    chunks.Add(GetBoundingBox(chunk));
                                    chunk.Clear();
                                    chunk.Add(box);
                                }
                            }
                            else
                            {
                                // The final box may join the open chunk while it is below the
                                // larger size. Otherwise the chunk is emitted and the box starts a
                                // new one.
                                if (chunk.Count() < tetjmj.ahrtge(6))
                                {
                                    chunk.Add(box);
                                }
                                else
                                {
                                    chunks.Add(GetBoundingBox(chunk));
                                    chunk.Clear();
                                    chunk.Add(box);
                                }
                            }
                        }
                        // The chunk still open after the loop is flushed here.
                        chunks.Add(GetBoundingBox(chunk));
                    }
                    else if (group.Count() % tetjmj.ahrtge(6) == tetjmj.ahrtge(4))
                    {
                        foreach (var box in group)
                        {
                            // In this pattern, every box except the last fills chunks up to the
                            // larger size, and the final box joins only a chunk below the smaller
                            // size.
                            if (!ReferenceEquals(box, group.Last()))
                            {
                                if (chunk.Count() < tetjmj.ahrtge(6))
                                {
                                    chunk.Add(box);
                                }
                                else
                                {
                                    chunks.Add(GetBoundingBox(chunk));
                                    chunk.Clear();
                                    chunk.Add(box);
                                }
                            }
                            else
                            {
                                if (chunk.Count() < tetjmj.ahrtge(4))
                                {
                                    chunk.Add(box);
                                }
                                else
                                {
                                    chunks.Add(GetBoundingBox(chunk));
                                    chunk.Clear();
                                    chunk.Add(box);
                                }
                            }
                        }
                    }
                    // Chunk boxes are appended to the caller's list alongside the untouched boxes.
                    boxes.AddRange(chunks);
                }
            }
            // The new list is ordered by Top, then by Left, so boxes come out row by row.
            return boxes.OrderBy(item => item.Top).ThenBy(item => item.Left).ToList();
        }
        /// <summary>
        /// The top-left corner comes from the box with the smallest Left (ties go to the smaller
        /// Top). The bottom-right corner comes from the largest Right and the largest Bottom. For
        /// example, (10,20,30,10) and (40,15,20,10) give (10,20,50,10). An empty list makes First()
        /// throw.
        /// </summary>
        private static Rectangle GetBoundingBox(List<Rectangle> boxes)
        {
            var corners = new List<Point>();
            corners.Add(new Point(boxes.OrderBy(item => item.Left).ThenBy(item => item.Top).First().Left, boxes.OrderBy(item => item.Left).ThenBy(item => item.Top).First().Top));
            corners.Add(new Point(boxes.OrderBy(item => item.Right).Last().Right, boxes.OrderBy(item => item.Bottom).Last().Bottom));
            return new Rectangle(corners[tetjmj.ahrtge(0)].X, corners[tetjmj.ahrtge(0)].Y, corners[tetjmj.ahrtge(1)].X - corners[tetjmj.ahrtge(0)].X, corners[tetjmj.ahrtge(1)].Y - corners[tetjmj.ahrtge(0)].Y, MeasurementUnits.Pixels);
        }
        /// <summary>
        /// The comparisons are strict, so boxes that only share an edge do not count. For
        /// (0,0,10,10) and (10,0,5,5), the test first.Right &gt; second.Left is 10 &gt; 10, which
        /// fails.
        /// </summary>
        private static bool Intersects(Rectangle first, Rectangle second)
        {
            if (first.Left < second.Right && first.Right > second.Left && first.Top < second.Bottom)
            {
                return first.Bottom > second.Top;
            }
            return tetjmj.ahrtge(0) != 0;
        }
        /// <summary>
        /// The overlap runs from the larger Left/Top to the smaller Right/Bottom. For (0,0,10,10)
        /// and (5,5,10,10), that gives (5,5,5,5). Disjoint inputs return a rectangle built from
        /// tetjmj.ahrtge(0) values.
        /// </summary>
        private static Rectangle GetIntersection(Rectangle first, Rectangle second)
        {
            if (!Intersects(first, second))
            {
                return new Rectangle(tetjmj.ahrtge(0), tetjmj.ahrtge(0), tetjmj.ahrtge(0), tetjmj.ahrtge(0), MeasurementUnits.Pixels);
            }
            int left = Math.Max(first.Left, second.Left);
            int top = Math.Max(first.Top, second.Top);
            int width = Math.Min(first.Right, second.Right) - left;
            int height = Math.Min(first.Bottom, second.Bottom) - top;
            return new Rectangle(left, top, width, height, MeasurementUnits.Pixels);
        }
        /// <summary>
        /// The result is the overlap's Width times Height; the example above gives 25.
        /// </summary>
        private static double GetIntersectionArea(Rectangle first, Rectangle second)
        {
            Rectangle rectangle = GetIntersection(first, second);
            return rectangle.Width * rectangle.Height;
        }

        /// <summary>
        /// Resolves each item to a name and returns the distinct names in first-seen order. The
        /// mode held in wyjveq decides which preset entries are seeded and later dropped, and
        /// whether a suffix is appended to each name.
        /// </summary>
        private List<string> CollectNames(List<object> items)
        {
            var names = new List<string>();
            if ((int)wyjveq == 0 && items.Count > tetjmj.ahrtge(1))
            {
                names.Add(tetjmi.ahrtgb(50920));
            }
            else if ((int)wyjveq == tetjmj.ahrtge(1) && items.Count > tetjmj.ahrtge(1))
            {
                names.Add(tetjmi.ahrtgb(50827));
            }
            // One resolver instance serves every item in the loop.
            tetisy.combug resolver = new tetisy.combug();
            foreach (var item in items)
            {
                string name = resolver.wlshdo(item);
                if ((int)wyjveq == tetjmj.ahrtge(8))
                {
                    name += tetjmi.ahrtgb(50838);
                }
                // A resolved name equal to this reserved string aborts the whole call with
                // ExtensionAdvancedScanException. The message includes the item, followed by a
                // tail chosen by the mode.
                if (name == tetjmi.ahrtgb(50834))
                {
                    string message = string.Format(tetjmi.ahrtgb(50863), item);
                    if ((int)wyjveq == tetjmj.ahrtge(4))
                    {
                        message += tetjmi.ahrtgb(50556);
                    }
                    else
                    {
                        message += tetjmi.ahrtgb(50463);
                    }
                    throw new IronOcr.ExtensionAdvancedScanException(message);
                }
                // The Contains check prevents duplicate names while keeping first-occurrence
                // order.
                if (!names.Contains(name))
                {
                    names.Add(name);
                }
            }
            // Once several names exist, the preset belonging to the other mode is removed if it
            // appears in the list.
            if ((int)wyjveq == 0 && names.Count > tetjmj.ahrtge(1) && names.Contains(tetjmi.ahrtgb(50827)))
            {
                names.Remove(tetjmi.ahrtgb(50827));
            }
            else if ((int)wyjveq == tetjmj.ahrtge(1) && names.Count > tetjmj.ahrtge(1) && names.Contains(tetjmi.ahrtgb(50920)))
            {
                names.Remove(tetjmi.ahrtgb(50920));
            }
            return names;
        }

        /// <summary>
        /// Escaping each dbuitx entry makes regex metacharacters match literally. The joined
        /// pattern matches any entry, case-insensitively, and is compiled once per call.
        /// </summary>
        private static Regex BuildKeywordRegex()
        {
            IEnumerable<string> pattern = dbuitx.Select(Regex.Escape);
            string pattern2 = string.Join(tetjmi.ahrtgb(50560), pattern);
            return new Regex(pattern2, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        internal IronOcr.PassportInfo CreatePassportInfo(List<string> mrzLines, string countryCode, string sourceText = "")
        {
            var instance = new combuj
            {
                gfbqrc = mrzLines
            };
            // The extractors share one combuj instance passed by reference, so changes made by one
            // are seen by the next. gfbqrd is stored on the instance before the name extractors
            // run.
            string documentType = gsuwxf(ref instance);
            instance.gfbqrd = gsuwxg(ref instance);
            string primaryName = gsuwxh(ref instance);
            string secondaryName = gsuwxi(ref instance);
            string countryCodeText = countryCode;
            // The country name is looked up from the caller-supplied code, while nationality comes
            // from the code extracted out of the MRZ.
            string country = dbuits.vgojbk(countryCodeText);
            string nationalityCode = gsuwxj(ref instance);
            string nationality = dbuits.vgojbk(nationalityCode);
            string birthDateText = gsuwxk(ref instance);
            string expiryDateText = gsuwxl(ref instance);
            IronOcr.Gender gender = gsuwxm(ref instance);
            string personalNumber = gsuwxn(ref instance);
            string pdobinMRZFormat;

            // The parse uses the current culture because the provider is null. An unparseable
            // birth date becomes an empty string instead of throwing, and the expiry date below is
            // handled the same way.
            if (DateTime.TryParseExact(birthDateText, tetjmi.ahrtgb(50578), null, System.Globalization.DateTimeStyles.None, out var birthDate))
            {
                pdobinMRZFormat = birthDate.ToString(tetjmi.ahrtgb(50585));
            }
            else
            {
                pdobinMRZFormat = "";
            }
            string doeinMRZFormat;
            if (DateTime.TryParseExact(expiryDateText, tetjmi.ahrtgb(50578), null, System.Globalization.DateTimeStyles.None, out var expiryDate))
            {
                doeinMRZFormat = expiryDate.ToString(tetjmi.ahrtgb(50585));
            }
            else
            {
                doeinMRZFormat = "";
            }
            // Both reformatted dates are passed on, so any date that failed to parse arrives as an
            // empty string.
            string extraInfo = gsuwwx(sourceText, pdobinMRZFormat, doeinMRZFormat);
            var passportInfo = new IronOcr.PassportInfo(instance.gfbqrd, primaryName, secondaryName, country, pdobinMRZFormat, doeinMRZFormat, gender, documentType, nationality, personalNumber, extraInfo, countryCodeText, nationalityCode);
            return passportInfo;
        }

        /// <summary>
        /// Returns the first date that both matches a pattern and passes validation, written in a
        /// single output format, or an empty string when every pattern fails. A match that fails
        /// validation falls through to the next pattern.
        /// </summary>
        internal static string NormalizeDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return "";
            }
            // Parsing and then re-formatting with the same format string both validates the date
            // and normalises it. This pattern and the next join the captured groups in opposite
            // orders.
            Match match = dbuitt.Match(text);
            if (match.Success)
            {
                string dateText = match.Groups[tetjmj.ahrtge(6)].Value + tetjmi.ahrtgb(50215) + match.Groups[tetjmj.ahrtge(4)].Value + tetjmi.ahrtgb(50215) + match.Groups[tetjmj.ahrtge(1)].Value;
                if (DateTime.TryParseExact(dateText, tetjmi.ahrtgb(50228), null, System.Globalization.DateTimeStyles.None, out var parsedDate))
                {
                    return parsedDate.ToString(tetjmi.ahrtgb(50228));
                }
            }
            match = dbuitv.Match(text);
            if (match.Success)
            {
                string dateText = match.Groups[tetjmj.ahrtge(1)].Value + tetjmi.ahrtgb(50215) + match.Groups[tetjmj.ahrtge(4)].Value + tetjmi.ahrtgb(50215) + match.Groups[tetjmj.ahrtge(6)].Value;
                if (DateTime.TryParseExact(dateText, tetjmi.ahrtgb(50228), null, System.Globalization.DateTimeStyles.None, out var parsedDate))
                {
                    return parsedDate.ToString(tetjmi.ahrtgb(50228));
                }
            }
            // This numeric form always treats its year as two digits and expands it. IsValidDate
            // then rejects impossible dates before formatting.
            match = dbuitu.Match(text);
            if (match.Success)
            {
                int day = int.Parse(match.Groups[tetjmj.ahrtge(1)].Value);
                int month = int.Parse(match.Groups[tetjmj.ahrtge(4)].Value);
                int year = ExpandTwoDigitYear(int.Parse(match.Groups[tetjmj.ahrtge(6)].Value));
                if (IsValidDate(year, month, day))
                {
                    return string.Format(tetjmi.ahrtgb(50383), year, month, day);
                }
            }
            match = dbuitw.Match(text);
            if (match.Success)
            {
                int day = int.Parse(match.Groups[tetjmj.ahrtge(1)].Value);
                string monthName = match.Groups[tetjmj.ahrtge(4)].Value.ToUpper();
                string yearText = match.Groups[tetjmj.ahrtge(6)].Value;
                // Only a year whose length matches the tetjmj length constant is expanded; any
                // other length is parsed as written.
                int year = ((yearText.Length != tetjmj.ahrtge(4)) ? int.Parse(yearText) : ExpandTwoDigitYear(int.Parse(yearText)));
                int month = ParseMonthName(monthName);
                // ParseMonthName returns tetjmj.ahrtge(0) for an unknown name, which this check
                // rejects.
                if (month > tetjmj.ahrtge(0) && IsValidDate(year, month, day))
                {
                    return string.Format(tetjmi.ahrtgb(50383), year, month, day);
                }
            }
            return "";
        }

        /// <summary>
        /// Places a two-digit year in the window closest to the reference year, which is the
        /// current year unless one is supplied.
        /// </summary>
        internal static int ExpandTwoDigitYear(int twoDigitYear, int? referenceYear = null)
        {
            int currentYear = referenceYear ?? DateTime.Now.Year;
            // The reference year is rounded down to a multiple of the tetjmj period constant. The
            // two digits are then added to that base.
            int century = currentYear - currentYear % tetjmj.ahrtge(77);
            int year = century + twoDigitYear;
            // If the result lies more than the tetjmj margin beyond the reference year, it moves
            // back one period into the past.
            if (year > currentYear + tetjmj.ahrtge(32))
            {
                year -= tetjmj.ahrtge(77);
            }
            return year;
        }

        /// <summary>
        /// Compares against twelve fixed strings using case-sensitive equality, which is why
        /// callers uppercase the text first. Any other text maps to tetjmj.ahrtge(0).
        /// </summary>
        private static int ParseMonthName(string monthName)
        {
            if (monthName == tetjmi.ahrtgb(49985))
            {
                return tetjmj.ahrtge(1);
            }
            if (monthName == tetjmi.ahrtgb(50008))
            {
                return tetjmj.ahrtge(4);
            }
            if (monthName == tetjmi.ahrtgb(49932))
            {
                return tetjmj.ahrtge(6);
            }
            if (monthName == tetjmi.ahrtgb(49958))
            {
                return tetjmj.ahrtge(8);
            }
            if (monthName == tetjmi.ahrtgb(49460))
            {
                return tetjmj.ahrtge(14);
            }
            if (monthName == tetjmi.ahrtgb(50012))
            {
                return tetjmj.ahrtge(12);
            }
            if (monthName == tetjmi.ahrtgb(49456))
            {
                return tetjmj.ahrtge(27);
            }
            if (monthName == tetjmi.ahrtgb(49468))
            {
                return tetjmj.ahrtge(13);
            }
            if (monthName == tetjmi.ahrtgb(49464))
            {
                return tetjmj.ahrtge(33);
            }
            if (monthName == tetjmi.ahrtgb(49604))
            {
                return tetjmj.ahrtge(34);
            }
            if (monthName == tetjmi.ahrtgb(49619))
            {
                return tetjmj.ahrtge(35);
            }
            if (monthName == tetjmi.ahrtgb(49631))
            {
                return tetjmj.ahrtge(36);
            }
            return tetjmj.ahrtge(0);
        }

        /// <summary>
        /// Year and month are bounded before DaysInMonth runs, so DaysInMonth only sees values
        /// inside those bounds.
        /// </summary>
        private static bool IsValidDate(int year, int month, int day)
        {
            if (year < tetjmj.ahrtge(174) || year > tetjmj.ahrtge(175) || month < tetjmj.ahrtge(1) || month > tetjmj.ahrtge(36) || day < tetjmj.ahrtge(1))
            {
                return tetjmj.ahrtge(0) != 0;
            }
            // DaysInMonth accounts for month length and leap years, so a day of 30 fails in
            // February.
            return day <= DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// Maps a character through the dbuitz table; characters without an entry are returned
        /// unchanged.
        /// </summary>
        private static char CorrectCharacter(char character)
        {
            if (dbuitz.ContainsKey(character))
            {
                return dbuitz[character];
            }
            return character;
        }

        /// <summary>
        /// Does the same lookup as CorrectCharacter, but against the separate dbuiua table.
        /// </summary>
        private static char CorrectCharacterVariant(char character)
        {
            if (dbuiua.ContainsKey(character))
            {
                return dbuiua[character];
            }
            return character;
        }
    }
}
