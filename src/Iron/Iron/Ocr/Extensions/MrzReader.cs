/*
 * Turns OCR output from a machine-readable zone (MRZ) into passport fields. The Line and Word
 * value types carry recognised text with its box and scores, the rectangle helpers measure box
 * overlap, and GetLanguageNames turns OcrLanguage values into short names through LanguageMapper.
 * Postprocess keeps parts with confidence above 50, picks two of them as lines and aligns the
 * document-number characters between them. ExtractInfo then reads fields at fixed positions
 * through a shared MrzCreateContext passed by ref. The call order matters: GetSurname needs
 * ctx.Name, GetBDay needs ctx.Id, and GetDeadLine needs ctx.BirthDay.
 */
using System.Collections.Generic;
using System.Linq;
using IronOcr;
using System;
using System.Text;
using EvtaLiaware.Drawing;
using System.Globalization;

namespace Iron.Ocr.Extensions
{
    internal partial class MrzReader
    {
        /// <summary>
        /// One recognised text line: its string, its bounding rectangle, its confidence and its
        /// pixel density. Equality compares all four fields by value, so two lines with the same
        /// text but different boxes or scores are different.
        /// </summary>
        private struct Line : IEquatable<Line>
        {
            public string Text { get; set; }
            public Rectangle Location { get; set; }
            public float Confidence { get; set; }
            public int PixelDensity { get; set; }

            public Line(string text, Rectangle location, float conf, int pixelDensity)
            {
                Text = text;
                Location = location;
                Confidence = conf;
                PixelDensity = pixelDensity;
            }

            public override string ToString()
            {
                var printMembers = new StringBuilder();
                printMembers.Append("Text = ");
                printMembers.Append(Text);

                if (PrintMembers(printMembers))
                {
                    printMembers.Append(' ');
                }
                printMembers.Append(']');
                return printMembers.ToString();
            }

            /// <summary>
            /// Appends each field after its label, with nothing between a value and the next label.
            /// It always returns true, so ToString always adds the trailing space before the
            /// closing bracket.
            /// </summary>
            private bool PrintMembers(StringBuilder builder)
            {
                builder.Append("Text = ");
                builder.Append(Text);
                builder.Append("Location = ");
                builder.Append(Location);
                builder.Append("Confidence = ");
                builder.Append(Confidence.ToString());
                builder.Append("PixelDensity = ");
                builder.Append(PixelDensity.ToString());
                return true;
            }

            public static bool operator !=(Line left, Line right)
            {
                return !(left == right);
            }

            public static bool operator ==(Line left, Line right)
            {
                return left.Equals(right);
            }

            /// <summary>
            /// Folds the four fields together by multiply-and-add. Equal lines give equal hashes,
            /// which keeps this consistent with Equals over the same fields.
            /// </summary>
            public override int GetHashCode()
            {
                var hashCode = EqualityComparer<string>.Default.GetHashCode(Text);
                hashCode = hashCode * -1521134295 + EqualityComparer<Rectangle>.Default.GetHashCode(Location);
                hashCode = hashCode * -1521134295 + EqualityComparer<float>.Default.GetHashCode(Confidence);
                hashCode = hashCode * -1521134295 + EqualityComparer<int>.Default.GetHashCode(PixelDensity);
                return hashCode;
            }

            public override bool Equals(object obj)
            {
                return obj is Line line &&
                       Text == line.Text &&
                       EqualityComparer<Rectangle>.Default.Equals(Location, line.Location) &&
                       Confidence == line.Confidence &&
                       PixelDensity == line.PixelDensity;
            }

            /// <summary>
            /// Typed equality that avoids boxing. It uses the same field checks as Equals(object),
            /// so both overloads and the == and != operators always agree.
            /// </summary>
            public bool Equals(Line other)
            {
                return Text == other.Text &&
                       EqualityComparer<Rectangle>.Default.Equals(Location, other.Location) &&
                       Confidence == other.Confidence &&
                       PixelDensity == other.PixelDensity;
            }

            /// <summary>
            /// Lets callers write var (text, box, conf, density) = line; in the same order as the
            /// constructor.
            /// </summary>
            public void Deconstruct(out string text, out Rectangle location, out float confifidence, out int pixelDensity)
            {
                text = Text;
                location = Location;
                confifidence = Confidence;
                pixelDensity = PixelDensity;
            }
        }
        /// <summary>
        /// Pairs a piece of text with the lines it belongs to. Lines is held by reference, so
        /// changes made to the list through one copy of the struct show in every copy.
        /// </summary>
        private struct Word : IEquatable<Word>
        {
            public string Text { get; set; }
            public List<Line> Lines { get; set; }

            public Word(string text, List<Line> lines)
            {
                Text = text;
                Lines = lines;
            }

            public override string ToString()
            {
                var printMembers = new StringBuilder();
                printMembers.Append("Text = ");
                printMembers.Append(Text);
                printMembers.Append("Lines = ");
                printMembers.Append(Lines);
                if (PrintMembers(printMembers))
                {
                    printMembers.Append(' ');
                }
                printMembers.Append(']');
                return printMembers.ToString();
            }

            private bool PrintMembers(StringBuilder builder)
            {
                builder.Append("Text = ");
                builder.Append(Text);
                builder.Append("Lines = ");
                builder.Append(Lines);
                return true;
            }

            public static bool operator !=(Word left, Word right)
            {
                return !(left == right);
            }

            public static bool operator ==(Word left, Word right)
            {
                return left.Equals(right);
            }

            /// <summary>
            /// List&lt;T&gt; does not override GetHashCode, so the list part hashes by reference.
            /// Two words with equal text but separate list instances usually hash differently.
            /// </summary>
            public override int GetHashCode()
            {
                return EqualityComparer<string>.Default.GetHashCode(Text) * -1521134295 + EqualityComparer<List<Line>>.Default.GetHashCode(Lines);
            }

            public override bool Equals(object obj)
            {
                // The list comparison is by reference: two words are equal only if they share the
                // same List instance, not merely lists with equal contents.
                return obj is Word word &&
                       Text == word.Text &&
                       EqualityComparer<List<Line>>.Default.Equals(Lines, word.Lines);
            }

            public bool Equals(Word other)
            {
                return Text == other.Text &&
                       EqualityComparer<List<Line>>.Default.Equals(Lines, other.Lines);
            }

            public void Deconstruct(out string text, out List<Line> lines)
            {
                text = Text;
                lines = Lines;
            }
        }

        /// <summary>
        /// Maps OcrLanguage values to short language names. Every variant of a language, whether
        /// best, compressed, int, handwriting or Tesseract v4, collapses to one name, and
        /// traditional Chinese shares "Chs" with simplified Chinese.
        /// </summary>
        private class LanguageMapper
        {
            /// <summary>
            /// Keyed by object, so lookups use the keys' own Equals and GetHashCode.
            /// </summary>
            private Dictionary<object, string> nameMap;

            public LanguageMapper()
            {
                nameMap = new Dictionary<object, string>()
                {
                    {IronOcr.OcrLanguage.French, "Fra"},
                    {IronOcr.OcrLanguage.FrenchBest, "Fra"},
                    {IronOcr.OcrLanguage.FrenchBestCompressed, "Fra"},

                    {IronOcr.OcrLanguage.Arabic, "Arb"},
                    {IronOcr.OcrLanguage.ArabicTesseractv4, "Arb"},
                    {IronOcr.OcrLanguage.ArabicTessv4bestCompressed, "Arb"},
                    {IronOcr.OcrLanguage.ArabicTessv4bestInt, "Arb"},
                    {IronOcr.OcrLanguage.ArabicTessv4compressed, "Arb"},

                    {IronOcr.OcrLanguage.Chinese, "Chs"},
                    {IronOcr.OcrLanguage.ChineseTessv4best, "Chs"},
                    {IronOcr.OcrLanguage.ChineseTessv4bestCompressed, "Chs"},
                    {IronOcr.OcrLanguage.ChineseTessv4bestInt, "Chs"},
                    {IronOcr.OcrLanguage.ChineseTessv4compressed, "Chs"},
                    {IronOcr.OcrLanguage.ChineseTraditional, "Chs"},

                    {IronOcr.OcrLanguage.English, "Eng"},
                    {IronOcr.OcrLanguage.EnglishBest, "Eng"},
                    {IronOcr.OcrLanguage.EnglishBestCompressed, "Eng"},
                    {IronOcr.OcrLanguage.EnglishBestInt, "Eng"},
                    {IronOcr.OcrLanguage.EnglishCharacters, "Eng"},
                    {IronOcr.OcrLanguage.EnglishCommaFriendly, "Eng"},
                    {IronOcr.OcrLanguage.EnglishCompressed, "Eng"},
                    {IronOcr.OcrLanguage.EnglishHandwriting, "Eng"},
                    {IronOcr.OcrLanguage.EnglishHandwritingV2, "Eng"},
                    {IronOcr.OcrLanguage.EnglishHandwritingV3, "Eng"},
                    {IronOcr.OcrLanguage.EnglishNumericDotsNonCommaRespecting, "Eng"},
                    {IronOcr.OcrLanguage.EnglishVertical, "Eng"},

                    {IronOcr.OcrLanguage.Indonesian, "Ind"},
                    {IronOcr.OcrLanguage.IndonesianBest, "Ind"},
                    {IronOcr.OcrLanguage.IndonesianBestCompressed, "Ind"},
                    {IronOcr.OcrLanguage.IndonesianBestInt, "Ind"},
                    {IronOcr.OcrLanguage.IndonesianFineTuned, "Ind"},
                    {IronOcr.OcrLanguage.IndonesianFineTunedBestInt, "Ind"},

                    {IronOcr.OcrLanguage.Vietnamese, "viet"},
                    {IronOcr.OcrLanguage.VietnameseTesseractv4, "viet"},
                    {IronOcr.OcrLanguage.VietnameseTessv4best, "viet"},
                    {IronOcr.OcrLanguage.VietnameseTessv4bestCompressed, "viet"},
                    {IronOcr.OcrLanguage.VietnameseTessv4bestInt, "viet"},
                    {IronOcr.OcrLanguage.VietnameseTessv4compressed, "viet"}
                };
            }
            /// <summary>
            /// Returns an empty string for any language not in the map. GetLanguageNames treats
            /// that empty result as unsupported and throws.
            /// </summary>
            public string CreateName(object key)
            {
                if (nameMap.ContainsKey(key))
                    return nameMap[key];
                else
                    return string.Empty;
            }
        }

        private partial class MrzPostprocessor
        {
            private Dictionary<string, string> zeroMap;
            private Dictionary<string, string> uppercaseToDigitMap;
            private Dictionary<string, string> digitToUppercaseMap;
        }

        // Private Methods
        private static Rectangle CreateEnclosingRect(List<Rectangle> wordAreas)
        {
            // First() throws on an empty list, so at least one area is required. Right and bottom
            // are the largest edges. Left and top are the smallest edges.
            List<Point> points = new()
            {
                new Point(wordAreas.OrderBy(x => x.Left).First().Left, wordAreas.OrderBy(x => x.Top).First().Top),
                new Point(wordAreas.OrderBy(x => x.Right).Last().Right, wordAreas.OrderBy(x => x.Bottom).Last().Bottom)
            };

            // Example: boxes with edges left 10, right 40, top 20, bottom 60 and left 5, right 55,
            // top 25, bottom 35 give x 5, y 20, width 50 and height 40.
            return new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);
        }
        /// <summary>
        /// Uses strict comparisons, so rectangles that only share an edge or a corner do not count
        /// as intersecting.
        /// </summary>
        private static bool IsIntersect(Rectangle left, Rectangle right)
        {
            return left.Left < right.Right && left.Right > right.Left && left.Top < right.Bottom && left.Bottom > right.Top;
        }
        /// <summary>
        /// Returns an empty rectangle at the origin when the boxes do not overlap. Otherwise it
        /// keeps the inner edges. Example: boxes with edges left 0, right 10, top 0, bottom 10 and
        /// left 5, right 15, top 5, bottom 20 give x 5, y 5, width 5 and height 5.
        /// </summary>
        private static Rectangle CalculateIntersectRect(Rectangle left, Rectangle right)
        {
            if (!IsIntersect(left, right))
                return new Rectangle(0, 0, 0, 0);

            int x = Math.Max(left.Left, right.Left);
            int y = Math.Max(left.Top, right.Top);
            int w = Math.Min(left.Right, right.Right) - x;
            int h = Math.Min(left.Bottom, right.Bottom) - y;

            return new Rectangle(x, y, w, h);
        }
        private static double CalculateIntersectArea(Rectangle left, Rectangle right)
        {
            var intersectRect = CalculateIntersectRect(left, right);

            // The product is of integers, then widened to double. For the overlap example above it
            // is 25. Edge-touching or separate boxes give 0.
            return intersectRect.Width * intersectRect.Height;
        }

        /// <summary>
        /// Maps the OCR languages to their language names, preferring French or English when set.
        /// </summary>
        /// <param name="languages"></param>
        /// <returns>The distinct language names.</returns>
        private List<string> GetLanguageNames(List<object> languages)
        {
            List<string> result = new();
            // When wqougx or wqougy is set and more than one language is requested, "Fra" or "Eng"
            // is seeded first so it heads the list.
            if (wqougx && languages.Count > 1)
                result.Add("Fra");
            else if (wqougy && languages.Count > 1)
                result.Add("Eng");

            var languageMapper = new LanguageMapper();
            foreach (var language in languages)
            {
                var name = languageMapper.CreateName(language);
                if (name == string.Empty)
                    throw new ExtensionAdvancedScanException(string.Format("Language {0} is not supported.", language));

                // Skips duplicates, so several variants of one language add a single name.
                if (!result.Contains(name))
                    result.Add(name);
            }

            // With wqougx set, English is dropped from a multi-name list. Example: [English,
            // French] gives the seed "Fra", then "Eng" is added, "Fra" is skipped as a duplicate,
            // and "Eng" is removed, leaving ["Fra"]. A single requested language is never seeded
            // or trimmed.
            if (wqougx && result.Count > 1 && result.Contains("Eng"))
                result.Remove("Eng");
            else if (wqougy && result.Count > 1 && result.Contains("Fra"))
                result.Remove("Fra");

            return result;
        }

        /// <summary>
        /// Create passport result from the mrzParts.
        /// </summary>
        /// <param name="mrzParts"></param>
        /// <returns>A PassportInfo instance.</returns>
        private PassportInfo ExtractInfo(List<string> mrzParts)
        {
            // The context is filled step by step because later getters read fields set by earlier
            // ones: GetSurname uses the length of Name, GetBDay searches for Id, and GetDeadLine
            // searches for BirthDay.
            MrzCreateContext ctx = default;
            ctx.MrzParts = mrzParts;
            ctx.Name = GetName(ref ctx);
            string surname = GetSurname(ref ctx);
            string country = GetCountry(ref ctx);

            var replaceValue = new MrzPostprocessor();
            ctx.Id = GetId(ref ctx);
            // Only the returned id goes through CharacterReplaceValue. ctx.Id stays raw, so
            // GetBDay can still find it verbatim in the second part.
            var id = replaceValue.CharacterReplaceValue(ctx.Id);

            ctx.BirthDay = GetBDay(ref ctx);
            var deadLine = GetDeadLine(ref ctx);

            // Parses the first six characters as yyMMdd using the current culture's two-digit-year
            // rule. The Try results are discarded: on failure the out value is default(DateTime),
            // which formats as "01.01.0001".
            _ = DateTime.TryParseExact(ctx.BirthDay.Substring(0, 6), "yyMMdd", null, DateTimeStyles.None, out var date1);
            _ = DateTime.TryParseExact(deadLine.Substring(0, 6), "yyMMdd", null, DateTimeStyles.None, out var date2);

            var result = new PassportInfo(ctx.Name, surname, country, id, date1.ToString("dd.MM.yyyy"), date2.ToString("dd.MM.yyyy"));

            return result;
        }
        private List<string> Postprocess(List<string> mzrParts, List<float> mrzConfidence)
        {
            List<string> result2 = new();
            List<string> cleanMrzParts = new();

            // Assumes mrzConfidence lines up with mzrParts index by index. Keeping only scores
            // strictly above 50 drops parts that score exactly 50.
            for (int i = 0; i < mzrParts.Count; i++)
                if (mrzConfidence[i] > 50)
                    cleanMrzParts.Add(mzrParts[i]);

            // Throws when no part passes the threshold, because the list is then empty.
            var mrzString2 = cleanMrzParts[cleanMrzParts.Count - 1];
            var sequence = "";
            string mrzString3_R = "";
            string mrzString4_R = "";
            // When the last confident part is shorter than 50 characters, the fourth part from the
            // end becomes the second line and the last part becomes the third. This needs at least
            // four parts above the threshold. Otherwise no lines are returned.
            if (mrzString2.Length < 50)
            {
                mrzString3_R = cleanMrzParts[cleanMrzParts.Count - 4];
                mrzString4_R = cleanMrzParts[cleanMrzParts.Count - 1];
            }

            if (mrzString3_R.Length == 0)
            {
                return result2;
            }

            // Pads a second line that starts with '<' and is shorter than 44 characters with '<'
            // until it is exactly 44 long.
            if (mrzString3_R.First() == '<' && mrzString3_R.Length < 44)
            {
                do
                {
                    mrzString3_R = mrzString3_R.Insert(mrzString3_R.Length, "<");
                }
                while (mrzString3_R.Length < 44);
            }

            var mrzSecondLine = mrzString3_R.ToCharArray();
            // Positions 4 to 15 are the same twelve characters GetId reads. A '0' there becomes
            // 'O', and the twelve resulting characters are collected into sequence. Example:
            // "L898902C3600" becomes "L8989O2C36OO". The line must have at least 16 characters.
            for (int i = 4; i < 16; i++)
            {
                if (mrzString3_R[i] == '0')
                    mrzSecondLine[i] = 'O';
                else mrzSecondLine[i] = mrzString3_R[i];

                sequence = sequence + mrzSecondLine[i].ToString();
            }
            var result = new string(mrzSecondLine);

            var mrzThirdLine = mrzString4_R.ToCharArray();
            var counter2 = 0;
            // If the third line lacks that exact sequence, it is written over positions 25 to 36,
            // which needs the third line to be at least 37 characters long. GetBDay later finds
            // the id in the second part by searching for it.
            if (!mrzString4_R.Contains(sequence))
            {
                for (int i = 25; i < 25 + sequence.Length; i++)
                {
                    mrzThirdLine[i] = sequence[counter2];
                    counter2 += 1;
                }
            }
            var finalString = new string(mrzThirdLine);

            // The result is always either empty or exactly two lines, with the adjusted second
            // line first and the third line after it.
            result2.Add(result);
            result2.Add(finalString);

            return result2;
        }

        /// <summary>
        /// Create mrzString the method return the full name of the owner of mrc.
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>The full name of the mrc owner.</returns>
        private static string GetName(ref MrzCreateContext ctx)
        {
            string mrzString = "";
            // Reads the first part from index 16. A single '<' becomes a space and "<<" ends the
            // name. Example: "JOHN<PAUL<<..." gives "JOHN PAUL". Each '<' maps to one character,
            // so Name.Length equals the number of characters consumed.
            for (int i = 16; i <= ctx.MrzParts[0].Length - 1; i++)
            {
                if (ctx.MrzParts[0][i] == '<' && ctx.MrzParts[0][i + 1] == '<')
                {
                    break;
                }
                else if (ctx.MrzParts[0][i] == '<')
                {
                    mrzString = mrzString + " ";
                    continue;
                }
                else mrzString = mrzString + ctx.MrzParts[0][i].ToString();
            }
            return mrzString;
        }
        private static string GetSurname(ref MrzCreateContext ctx)
        {
            string mrzString = "";
            // Skips the name plus four characters. Example: a four-letter name at 16 to 19
            // followed by four filler characters puts the surname start at 24.
            int nameStartIndex = 16 + ctx.Name.Length + 4;
            for (int i = nameStartIndex; i <= ctx.MrzParts[0].Length - 1; i++)
            {
                if (ctx.MrzParts[0][i] == '<' && ctx.MrzParts[0][i + 1] == '<')
                {
                    break;
                }
                else if (ctx.MrzParts[0][i] == '<')
                {
                    // Unlike GetName, a single '<' is dropped here, so separated surname parts run
                    // together with no space.
                    mrzString = mrzString + "";
                    continue;
                }
                else mrzString = mrzString + ctx.MrzParts[0][i].ToString();
            }
            return mrzString;
        }
        private static string GetCountry(ref MrzCreateContext ctx)
        {
            string mrzString = "";
            // Takes at most the first 19 characters of the second part, stopping at the first '<'.
            // With no '<' in that range, the part needs at least 19 characters.
            for (int i = 0; i < 19; i++)
            {
                if (ctx.MrzParts[1][i] == '<')
                {
                    break;
                }
                else mrzString = mrzString + ctx.MrzParts[1][i].ToString();
            }
            return mrzString;
        }
        private static string GetId(ref MrzCreateContext ctx)
        {
            string mrzString = "";
            // Copies the twelve characters at indices 4 to 15 of the first part unchanged.
            // Character fixes happen in ExtractInfo and Postprocess.
            for (int i = 4; i < 16; i++)
            {
                mrzString = mrzString + ctx.MrzParts[0][i].ToString();
            }
            return mrzString;
        }
        private static string GetBDay(ref MrzCreateContext ctx)
        {
            string bDay = "";
            string birthDayLine = ctx.MrzParts[1];
            int idIndex = birthDayLine.IndexOf(ctx.Id);
            int ctxNamelength = ctx.Id.Length;
            // Starts just after the first occurrence of the id in the second part. If the id is
            // absent, IndexOf gives -1, so reading starts at Id.Length - 1.
            int idIndexLength = birthDayLine.IndexOf(ctx.Id) + ctx.Id.Length;
            // Takes ten characters and reads 'O' and 'Q' as '0'. ExtractInfo parses only the first
            // six of them as the date.
            for (int i = idIndexLength; i < idIndexLength + 10; i++)
            {
                if (birthDayLine[i] == 'O' || birthDayLine[i] == 'Q')
                {
                    bDay = bDay + "0";
                }
                else bDay = bDay + birthDayLine[i].ToString();
            }

            return bDay;
        }
        private static string GetDeadLine(ref MrzCreateContext ctx)
        {
            string dLine = "";
            string birthDayLine = ctx.MrzParts[1];
            // Locates the converted birth date in the second part, then skips it and four more
            // characters. Example: a birth date at index 37 with length 10 puts the start at 51.
            int idIndexLength = birthDayLine.IndexOf(ctx.BirthDay) + ctx.BirthDay.Length + 4;
            // Takes ten characters with the same 'O' and 'Q' to '0' rule as GetBDay, so
            // ExtractInfo can parse its first six as yyMMdd.
            for (int i = idIndexLength; i < idIndexLength + 10; i++)
            {
                if (birthDayLine[i] == 'O' || birthDayLine[i] == 'Q')
                {
                    dLine = dLine + "0";
                }
                else dLine = dLine + birthDayLine[i].ToString();
            }
            return dLine;
        }
    }
}
