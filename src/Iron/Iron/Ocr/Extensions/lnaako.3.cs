/*
 * Helpers for reading passport text from OCR output. The geometry helpers merge small character
 * boxes into wider boxes, build bounding rectangles and compute overlaps. ExtractMrzLines chooses
 * two confident text lines, pads the first with '<' and fixes a ten-character span of it through a
 * substitution table. ParsePassportInfo then reads fields from fixed offsets in those lines. The
 * two methods share the field mjpeec: ExtractMrzLines appends to it and ParsePassportInfo reads it
 * for the country and the birth-date offset, so ExtractMrzLines must run first on the same
 * instance.
 */
using IronOcr;
using EvtaLiaware.Drawing;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Rectangle = EvtaLiaware.Drawing.Rectangle;
namespace Iron.Ocr.Extensions
{
    internal partial class lnaako
    {
        static lnaako()
        {
            // Used by MapCharacter to replace characters read from the first text line; any
            // character that is not a key passes through unchanged.
            mjpees = new Dictionary<char, char>
            {
                { 'n', 'c' },
                { 'b', '5' },
                { '[', '\u0013' },
                { 'o', 'h' },
                { 'p', 'q' },
                { 'r', 's' },
                { 'X', 't' },
                { 'u', 'd' },
                { 'N', 'v' },
                { 'M', 'k' }
            };

            // Used by RestoreCharacter on date characters; each pair reverses a pair in mjpees,
            // and 'w' also maps to 'n', so two keys lead to 'n'.
            mjpeet = new Dictionary<char, char>
            {
                { 'c', 'n' },
                { 'w', 'n' },
                { '5', 'b' },
                { '\u0013', '[' },
                { 'h', 'o' },
                { 'q', 'p' },
                { 's', 'r' },
                { 't', 'X' },
                { 'd', 'u' },
                { 'v', 'N' },
                { 'k', 'M' }
            };
        }

        /// <summary>
        /// Measures each row by the extent of its boxes (leftmost Left to rightmost Right, topmost
        /// Top to lowest Bottom) and returns the mean row width together with the summed, not
        /// averaged, row height.
        /// </summary>
        private static (double, double) GetAverageWidthAndTotalHeight(List<List<Rectangle>> rows)
        {
            // Both totals start at one, not zero, so rows 10 and 20 wide give (1 + 10 + 20) / 2 =
            // 15.5, and the height total is one more than the sum of row heights.
            double totalWidth = (double)1;
            double totalHeight = 1.0;
            int count = 0;
            foreach (List<Rectangle> row in rows)
            {
                // A row with no rectangles makes First() throw InvalidOperationException.
                int left = row.OrderBy((Rectangle x) => x.Left).First().Left;
                int top = row.OrderBy((Rectangle x) => x.Top).First().Top;
                int right = row.OrderBy((Rectangle x) => x.Right).Last().Right;
                int bottom = row.OrderBy((Rectangle x) => x.Bottom).Last().Bottom;
                int width = right - left;
                int height = bottom - top;
                totalWidth += (double)width;
                totalHeight += (double)height;
                count++;
            }

            // With no rows, count is zero and the double division gives positive infinity instead
            // of throwing.
            double averageWidth = totalWidth / (double)count;
            return (averageWidth, totalHeight);
        }

        /// <summary>
        /// For each box of plausible size, gathers unused boxes lying to its right on about the
        /// same top line, then replaces the gathered boxes in the caller's list with one bounding
        /// box or several chunk boxes, and returns the list sorted top to bottom, then left to
        /// right.
        /// </summary>
        private static List<Rectangle> MergeCharacterBoxes(List<Rectangle> boxes, int charWidth, int charHeight)
        {
            double charArea = charWidth * charHeight;
            // The loops enumerate this copy while boxes itself is edited in place, so the caller's
            // list loses grouped boxes and gains merged ones.
            List<Rectangle> candidates = new List<Rectangle>(boxes);
            List<Rectangle> used = new List<Rectangle>();
            foreach (Rectangle item in candidates)
            {
                Rectangle rectangle = item;
                List<Rectangle> merged = new List<Rectangle>();
                List<Rectangle> group = new List<Rectangle>();
                double width = rectangle.Width;
                double height = rectangle.Height;
                double area = width * height;
                int left = rectangle.Left;
                int top = rectangle.Top;
                double right = left + width;
                double widthRatio = width / (double)charWidth;
                double heightRatio = height / (double)charHeight;
                double areaRatio = area / charArea;
                // Size limits are measured in character units: a box may be under 32 character
                // widths wide, under 15 heights tall and under 21 character areas; boxes already
                // grouped are skipped.
                if (widthRatio < 32.0 && heightRatio < 15.0 && areaRatio < 21.0 && !used.Contains(rectangle))
                {
                    // Where is evaluated lazily, so boxes marked used earlier in this same scan
                    // are skipped when the scan reaches them.
                    foreach (Rectangle other in candidates.ToList().Where((Rectangle x) => x != rectangle && !used.Contains(x)))
                    {
                        Rectangle current = rectangle;
                        Rectangle next = other;
                        if (group.Count() == 0)
                        {
                            // The first partner must start within 18 pixels of this box's right
                            // edge and have its top within 33 pixels; both boxes then form the
                            // group.
                            if (Math.Abs(right - next.Left) < 18 && Math.Abs(top - next.Top) < 33)
                            {
                                group.Add(current);
                                group.Add(next);
                                boxes.Remove(current);
                                boxes.Remove(next);
                                used.Add(current);
                                used.Add(next);
                            }
                        }
                        else
                        {
                            // The group's right edge is estimated as the starting Left plus the
                            // summed widths, ignoring gaps; boxes at Left 100 with widths 10 and
                            // 12 give 122, not their real right edge.
                            int groupWidth = group.Select((Rectangle a) => a.Width).Sum();
                            int groupRight = left + groupWidth;
                            if ((Math.Abs(groupRight - next.Left) < 31 || Math.Abs(groupRight - next.Right) < 33) && Math.Abs(top - next.Top) < 33)
                            {
                                group.Add(next);
                                boxes.Remove(next);
                                used.Add(next);
                            }
                        }
                    }
                }

                // A group holds either zero or at least two boxes; with zero the box stays in the
                // list unchanged.
                if (group.Count() <= 8 && group.Count() > 0)
                {
                    boxes.Add(GetBoundingRectangle(group));
                    continue;
                }

                if (group.Count() > 8)
                {
                    List<Rectangle> chunk = new List<Rectangle>();
                    // Unless the count leaves remainder 1 or 4 modulo 6, the group is cut into runs
                    // of six. For example, 12 boxes give two merged boxes.
                    if (group.Count() % 6 != 1 && group.Count() % 6 != 4)
                    {
                        // The last box closes its chunk at once; if it arrives when the chunk
                        // already holds six, it opens a new chunk that the flush after the loop
                        // emits, so 9 boxes give runs of 6 and 3.
                        foreach (Rectangle box in group)
                        {
                            if (chunk.Count() < 6)
                            {
                                chunk.Add(box);
                                if (box == group.Last())
                                {
                                    merged.Add(GetBoundingRectangle(chunk));
                                    chunk.Clear();
                                }
                            }
                            else
                            {
                                merged.Add(GetBoundingRectangle(chunk));
                                chunk.Clear();
                                chunk.Add(box);
                            }
                        }
                    }
                    else if (group.Count() % 6 == 1)
                    {
                        // All boxes but the last form runs of four and the last joins the final
                        // run; 13 boxes give runs of 4, 4 and 5.
                        foreach (Rectangle box in group)
                        {
                            if (box != group.Last())
                            {
                                if (chunk.Count() < 4)
                                {
                                    chunk.Add(box);
                                    continue;
                                }

                                merged.Add(GetBoundingRectangle(chunk));
                                chunk.Clear();
                                chunk.Add(box);
                                continue;
                            }

                            if (chunk.Count() < 6)
                            {
                                chunk.Add(box);
                                continue;
                            }

                            merged.Add(GetBoundingRectangle(chunk));
                            chunk.Clear();
                            chunk.Add(box);
                        }
                    }
                    else if (group.Count() % 6 == 4)
                    {
                        // All boxes but the last form runs of six and the last joins the final run
                        // unless it already holds four; 10 boxes give 6 and 4, and 16 give 6, 6
                        // and 4.
                        foreach (Rectangle box in group)
                        {
                            if (box != group.Last())
                            {
                                if (chunk.Count() < 6)
                                {
                                    chunk.Add(box);
                                    continue;
                                }

                                merged.Add(GetBoundingRectangle(chunk));
                                chunk.Clear();
                                chunk.Add(box);
                                continue;
                            }

                            if (chunk.Count() < 4)
                            {
                                chunk.Add(box);
                                continue;
                            }

                            merged.Add(GetBoundingRectangle(chunk));
                            chunk.Clear();
                            chunk.Add(box);
                        }
                    }

                    // Emits whatever run is still open after the loop.
                    if (chunk.Count() > 0)
                    {
                        merged.Add(GetBoundingRectangle(chunk));
                    }

                    // Merged boxes go into boxes, not candidates, so they are not grouped again in
                    // this pass.
                    boxes.AddRange(merged);
                    continue;
                }
            }
            // Stable sort: boxes with equal Top keep left-to-right order.
            return boxes.OrderBy((Rectangle x) => x.Top).ThenBy((Rectangle y) => y.Left).ToList();
        }

        /// <summary>
        /// The top-left corner comes from the box with the smallest Left (ties broken by Top), not
        /// from the smallest Top overall; the bottom-right uses the largest Right and largest
        /// Bottom. An empty list makes First() throw.
        /// </summary>
        private static Rectangle GetBoundingRectangle(List<Rectangle> boxes)
        {
            List<Point> points = new List<Point>();
            points.Add(new Point(boxes.OrderBy((Rectangle x) => x.Left).ThenBy((Rectangle y) => y.Top).First().Left, boxes.OrderBy((Rectangle x) => x.Left).ThenBy((Rectangle y) => y.Top).First().Top));
            points.Add(new Point(boxes.OrderBy((Rectangle x) => x.Right).Last().Right, boxes.OrderBy((Rectangle x) => x.Bottom).Last().Bottom));
            return new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);
        }

        /// <summary>
        /// Uses strict comparisons, so rectangles that only share an edge do not intersect.
        /// </summary>
        private static bool Intersects(Rectangle first, Rectangle second)
        {
            if (first.Left < second.Right && first.Right > second.Left && first.Top < second.Bottom)
            {
                return first.Bottom > second.Top;
            }

            return false;
        }

        /// <summary>
        /// Returns an all-zero rectangle when the two do not overlap, which gives a zero area
        /// below.
        /// </summary>
        private static Rectangle GetIntersection(Rectangle first, Rectangle second)
        {
            if (!Intersects(first, second))
            {
                return new Rectangle(0, 0, 0, 0);
            }

            int x = Math.Max(first.Left, second.Left);
            int y = Math.Max(first.Top, second.Top);
            int width = Math.Min(first.Right, second.Right) - x;
            int height = Math.Min(first.Bottom, second.Bottom) - y;
            return new Rectangle(x, y, width, height);
        }

        private static double GetIntersectionArea(Rectangle first, Rectangle second)
        {
            Rectangle rectangle = GetIntersection(first, second);
            // Width times height is an int product, converted to double only when returned.
            return rectangle.Width * rectangle.Height;
        }

        /// <summary>
        /// Reads fields from fixed offsets of lines[0] and lines[1]; the local functions run in
        /// this order because given names depend on surname.Length and the expiry read depends on
        /// dateOfBirth.
        /// </summary>
        private PassportInfo ParsePassportInfo(List<string> lines)
        {
            string surname = ReadSurname();
            string givenNames = ReadGivenNames();
            string passportNumber = ReadPassportNumber();
            string country = new xmcsft().cljjjv(mjpeec);
            string dateOfBirth = ReadDateOfBirth();
            string dateOfExpiry = ReadDateOfExpiry();
            // Parsing needs the text to match yyMMdd exactly, using the current culture because
            // the provider is null; on failure the date stays DateTime's default and is written as
            // 0001-01-01.
            DateTime.TryParseExact(dateOfBirth, "yyMMdd", null, DateTimeStyles.None, out DateTime birthDate);
            DateTime.TryParseExact(dateOfExpiry, "yyMMdd", null, DateTimeStyles.None, out DateTime expiryDate);
            return new PassportInfo(surname, givenNames, passportNumber, country, birthDate.ToString("yyyy-MM-dd"), expiryDate.ToString("yyyy-MM-dd"));

            // Copies lines[0] from index 14 up to the first "<<"; a single '<' is kept as a
            // separator inside the name.
            string ReadSurname()
            {
                string result = "";
                for (int i = 14; i <= lines[0].Length - 1; i++)
                {
                    if (lines[0][i] == '<' && lines[0][i + 1] == '<')
                    {
                        break;
                    }

                    if (lines[0][i] == '<')
                    {
                        result += "<";
                        continue;
                    }

                    result += lines[0][i].ToString();
                }

                return result;
            }

            string ReadGivenNames()
            {
                string result = "";
                // Given names start four characters after the surname; a surname of length 2 gives
                // index 20.
                int start = 14 + surname.Length + 4;
                for (int i = start; i <= lines[0].Length - 1; i++)
                {
                    if (lines[0][i] == '<' && lines[0][i + 1] == '<')
                    {
                        break;
                    }

                    if (lines[0][i] == '<')
                    {
                        result += "<";
                        continue;
                    }

                    result += lines[0][i].ToString();
                }

                return result;
            }

            string ReadPassportNumber()
            {
                string result = "";
                // Takes at most the first 32 characters of lines[1], stopping at the first '<'.
                for (int i = 0; i < 32; i++)
                {
                    if (lines[1][i] == '<')
                    {
                        break;
                    }

                    result += lines[1][i];
                }

                return result;
            }

            string ReadDateOfBirth()
            {
                string result = "";
                // The offset depends on mjpeec's current length; at 10 characters, the twelve
                // characters 43 through 54 are read and passed through RestoreCharacter.
                int start = 32 + mjpeec.Length + 1;
                for (int i = start; i < start + 12; i++)
                {
                    result += RestoreCharacter(lines[1][i]);
                }

                return result;
            }

            string ReadDateOfExpiry()
            {
                string result = "";
                // Locates the birth-date text in the raw line; if the restored characters differ
                // from the raw ones, IndexOf gives -1 and start becomes the date length plus 3.
                int start = lines[1].IndexOf(dateOfBirth) + dateOfBirth.Length + 4;
                for (int i = start; i < start + 12; i++)
                {
                    result += RestoreCharacter(lines[1][i]);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the fourth-last and last confident texts as a corrected pair, or an empty list
        /// when the last text is too long; texts and confidences are read as parallel lists by
        /// index.
        /// </summary>
        private List<string> ExtractMrzLines(List<string> texts, List<float> confidences)
        {
            List<string> result = new List<string>();
            List<string> confidentTexts = new List<string>();
            for (int i = 0; i < texts.Count; i++)
            {
                // Only confidences strictly above 15 count; a text scoring exactly 15 is dropped.
                if (confidences[i] > 15f)
                {
                    confidentTexts.Add(texts[i]);
                }
            }

            // At least four confident texts are needed, because the first line is taken from four
            // places before the end.
            if (confidentTexts.Count < 4)
            {
                throw new ExtensionAdvancedScanException("Can't read Passport text");
            }

            string lastText = confidentTexts[confidentTexts.Count - 1];
            string firstLine = "";
            string secondLine = "";
            // When the last text is 106 characters or longer, both lines stay empty and no lines
            // are returned.
            if (lastText.Length < 106)
            {
                firstLine = confidentTexts[confidentTexts.Count - 4];
                secondLine = confidentTexts[confidentTexts.Count - 1];
            }

            if (firstLine.Length == 0)
            {
                return result;
            }

            // A first line starting with '<' is padded with '<' up to 108 characters; other lines
            // keep their length.
            if (firstLine.First() == '<' && firstLine.Length < 108)
            {
                while (firstLine.Length < 108)
                {
                    firstLine = firstLine.Insert(firstLine.Length, '<'.ToString());
                }
            }

            char[] firstChars = firstLine.ToCharArray();
            // Positions 4 through 13 pass through MapCharacter, and each mapped character is also
            // appended to mjpeec, so every call adds ten characters to it; the first line must be
            // at least 14 characters long.
            for (int j = 4; j < 14; j++)
            {
                firstChars[j] = MapCharacter(firstLine[j]);
                mjpeec += firstChars[j];
            }

            string correctedFirstLine = new string(firstChars);
            char[] secondChars = secondLine.ToCharArray();
            int index = 0;
            // When the second line lacks the whole of mjpeec, its positions 33 through 35 are
            // overwritten with the first three characters of mjpeec.
            if (!secondLine.Contains(mjpeec))
            {
                for (int k = 33; k < 36; k++)
                {
                    secondChars[k] = mjpeec[index];
                    index++;
                }
            }

            string correctedSecondLine = new string(secondChars);
            result.Add(correctedFirstLine);
            result.Add(correctedSecondLine);
            return result;
        }

        private char MapCharacter(char character)
        {
            if (mjpees.ContainsKey(character))
            {
                return mjpees[character];
            }

            return character;
        }

        private char RestoreCharacter(char character)
        {
            if (mjpeet.ContainsKey(character))
            {
                return mjpeet[character];
            }

            return character;
        }

        /// <summary>
        /// Value-equality record bundling a text block with its area, confidence and a MinLeft
        /// value.
        /// </summary>
        private record struct PassportWhiteTextBlocksOutput(string Text, Rectangle Area, float Confidence, int MinLeft);
    }
}
