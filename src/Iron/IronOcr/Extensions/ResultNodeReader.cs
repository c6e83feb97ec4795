/*
 * Builds IronOcr result objects (pictures, lines, table cells, text images, formats, table
 * candidates, paragraph formats, styles, text blocks and column layouts) from one XmlAttributeSet
 * each. Every public reader creates a fresh object, or a clone in CloneImage, and copies over only
 * the attributes present, so absent ones keep the object's own defaults. Floats are parsed with
 * the invariant culture while int.Parse uses the current culture, and a malformed number throws
 * except for the column count in ReadColumns. ReadStyle is the base for ReadPicture and
 * ReadTextStyle, ReadOrientation is shared by cells and column layouts, and ReadImageProperties is
 * shared by text images and cloned images.
 */
using System;
using System.Collections;
using System.Globalization;
using IronOcr;
using IronOcr.Internal;

namespace IronOcr.Extensions
{
    internal static class ResultNodeReader
    {
        /// <summary>
        /// Fills orientation data on a cell or column layout from the node. Each of the two degree
        /// ranges prefers separate minimum, maximum and derivation attributes over a single
        /// combined attribute, and any missing part defaults to 0. For example, only a minimum of
        /// "5" gives DegreeRange(5, 0, 0).
        /// </summary>
        private static void ReadOrientation(RecognizedElement element, XmlAttributeSet node)
        {
            string value = node[XmlTagNames.DetectedOrientation];
            if (value != null)
                element.Orientation = float.Parse(value, NumberFormatInfo.InvariantInfo);

            // Flags is assigned outright at the end rather than OR-ed, so any earlier value on the
            // element is replaced by the bits built from these four attributes.
            int flags = 0;
            if (AttributeFlags.IsSet(node, XmlTagNames.Deskewed))
                flags |= EncodedNumbers.Int(8);
            if (AttributeFlags.IsSet(node, XmlTagNames.MirroredHorizontal))
                flags |= EncodedNumbers.Int(9);
            if (AttributeFlags.IsSet(node, XmlTagNames.MirroredVertical))
                flags |= 1;
            if (AttributeFlags.IsSet(node, XmlTagNames.Rotated180))
                flags |= EncodedNumbers.Int(11);
            element.Flags = flags;

            string minimum = node[XmlTagNames.OrientationCorrectionMinimum];
            string maximum = node[XmlTagNames.OrientationCorrectionMaximum];
            string derivation = node[XmlTagNames.OrientationCorrectionMinDegreeDerivation];
            if (minimum != null || maximum != null || derivation != null)
            {
                int min = 0;
                int max = 0;
                int dev = 0;
                if (minimum != null)
                    min = int.Parse(minimum);
                if (maximum != null)
                    max = int.Parse(maximum);
                if (derivation != null)
                    dev = int.Parse(derivation);
                element.OrientationCorrection = new DegreeRange(min, max, dev);
            }
            else
                element.OrientationCorrection = ValueParser.ParseRange(node[XmlTagNames.OrientationCorrection]);

            // The perspective pieces are read through GetOptional, while the single combined
            // perspective value uses the indexer.
            minimum = node.GetOptional(XmlTagNames.DetectedPerspectiveDegreeMinimum);
            value = node[XmlTagNames.DetectedPerspective];
            derivation = node.GetOptional(XmlTagNames.DetectedPerspectiveDegreeDerivation);
            maximum = node.GetOptional(XmlTagNames.DetectedPerspectiveDegreeMaximum);
            if (minimum != null || maximum != null || derivation != null)
            {
                int min = 0;
                int max = 0;
                int dev = 0;
                if (minimum != null)
                    min = int.Parse(minimum);
                if (maximum != null)
                    max = int.Parse(maximum);
                if (derivation != null)
                    dev = int.Parse(derivation);
                element.Perspective = new DegreeRange(min, max, dev);
                // Both perspective branches return early, so Rotation below is read only when the
                // node has no perspective attribute of either form.
                return;
            }

            if (value != null)
            {
                element.Perspective = ValueParser.ParseRange(value);
                return;
            }

            value = node[XmlTagNames.DetectedRotation];
            if (value != null)
                element.Rotation = float.Parse(value, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Copies the skew angle, contrast, brightness and sharpness values that are present. An
        /// attribute that is missing leaves the value already on the element, which matters for
        /// CloneImage, where that value comes from the source image.
        /// </summary>
        private static void ReadImageProperties(ImageElement element, XmlAttributeSet node)
        {
            string s = node[XmlTagNames.SkewAngle];
            if (s != null)
                element.SkewAngle = int.Parse(s);
            s = node[XmlTagNames.DetectedContrast];
            if (s != null)
                element.Contrast = float.Parse(s, NumberFormatInfo.InvariantInfo);
            s = node[XmlTagNames.DetectedBrightness];
            if (s != null)
                element.Brightness = float.Parse(s, NumberFormatInfo.InvariantInfo);
            s = node[EncodedStrings.Get("", 63351)];
            if (s != null)
                element.Sharpness = float.Parse(s, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// The picture takes its metrics, size and format from ReadStyle, then gets a name and hash
        /// when the node carries them.
        /// </summary>
        public static OcrDetectedPicture ReadPicture(XmlAttributeSet node)
        {
            OcrDetectedPicture picture = new OcrDetectedPicture(ReadStyle(node));
            string s = node[EncodedStrings.Get("", 63561)];
            if (s != null)
                picture.Name = s;
            s = node.GetOptional(XmlTagNames.HashOfPicture);
            if (s != null)
                picture.Hash = s;

            return picture;
        }

        /// <summary>
        /// The bounds are parsed first, so whichever constructor is chosen below receives them. Any
        /// bound that is missing keeps the EncodedNumbers default.
        /// </summary>
        public static OcrLine ReadLine(XmlAttributeSet node)
        {
            float left = EncodedNumbers.Float(4);
            float top = EncodedNumbers.Float(4);
            float width = EncodedNumbers.Float(4);
            float height = EncodedNumbers.Float(4);

            string s = node[XmlTagNames.Left];
            if (s != null)
                left = float.Parse(s, NumberFormatInfo.InvariantInfo);
            s = node[XmlTagNames.Top];
            if (s != null)
                top = float.Parse(s, NumberFormatInfo.InvariantInfo);
            s = node[XmlTagNames.Width];
            if (s != null)
                width = float.Parse(s, NumberFormatInfo.InvariantInfo);
            s = node[XmlTagNames.Height];
            if (s != null)
                height = float.Parse(s, NumberFormatInfo.InvariantInfo);

            // The constructor is chosen by priority: the s1/s2 pair when either one is present
            // (the other may be null), then plain text, then an integer value, then s3 paired with
            // s4 or with an integer s5.
            string s1 = node[EncodedStrings.Get("", 61694)];
            string s2 = node[EncodedStrings.Get("", 61417)];
            if (s1 != null || s2 != null)
                return new OcrLine(s1, s2, left, top, width, height);

            s = node[XmlTagNames.Text];
            if (s != null)
                return new OcrLine(left, top, width, height, s);

            s = node[EncodedStrings.Get("", 63233)];
            if (s != null)
                return new OcrLine(left, top, width, height, int.Parse(s));

            string s3 = node[EncodedStrings.Get("", 62907)];
            string s4 = node[EncodedStrings.Get("", 61335)];
            string s5 = node.GetOptional(EncodedStrings.Get("", 57823));
            // If s3 is present but neither s4 nor s5 is, control falls through to the empty
            // fallback below.
            if (s3 != null)
            {
                if (s4 != null)
                    return new OcrLine(left, top, width, height, s3, s4);
                if (s5 != null)
                    return new OcrLine(left, top, width, height, s3, int.Parse(s5));
            }

            // No content attribute matched, so the line is built with two empty strings and the
            // parsed bounds.
            s1 = string.Empty;
            s2 = string.Empty;
            return new OcrLine(s1, s2, left, top, width, height);
        }

        /// <summary>
        /// Row and column are passed to SetRow and SetColumn even when the attribute is missing and
        /// the value is null. Alignment is only applied when present.
        /// </summary>
        public static OcrTableCell ReadCell(XmlAttributeSet node)
        {
            OcrTableCell cell = new OcrTableCell();
            string val2 = node[XmlTagNames.AlignmentProperty];
            cell.SetRow(node[EncodedStrings.Get("", 57352)]);
            cell.SetColumn(node[EncodedStrings.Get("", 61633)]);
            if (val2 != null)
                cell.SetAlignment(val2);

            val2 = node[XmlTagNames.TableRowID];
            if (val2 != null)
                cell.RowId = int.Parse(val2);
            val2 = node[XmlTagNames.TableRowSpan];
            if (val2 != null)
                cell.RowSpan = int.Parse(val2);
            val2 = node[XmlTagNames.TableColumnSpan];
            // Column span is parsed as a float, whereas row span is an int.
            if (val2 != null)
                cell.ColumnSpan = float.Parse(val2, NumberFormatInfo.InvariantInfo);
            cell.HasTextFlag = AttributeFlags.IsSet(node, XmlTagNames.TextFlag4);
            // Kind is set to 1 only for header cells. Other cells keep the constructor's value.
            if (AttributeFlags.IsSet(node, XmlTagNames.Header))
                cell.Kind = 1;

            // Runs last and assigns Flags, so it overwrites any flag value the cell carried
            // before.
            ReadOrientation(cell, node);
            return cell;
        }

        /// <summary>
        /// Creates an element with empty text that holds only the image measurements from the node.
        /// </summary>
        public static TextImageElement ReadTextImage(XmlAttributeSet node)
        {
            TextImageElement element = new TextImageElement(string.Empty);
            ReadImageProperties(element, node);
            return element;
        }

        public static TextFormat ReadFormat(XmlAttributeSet node)
        {
            TextFormat format = new TextFormat();
            // Metrics must be set first, because the relative size branch below scales by
            // Metrics.ReferenceSize.
            format.Metrics = PageMetrics.FromNode(node);

            string s = node[EncodedStrings.Get("", 62973)];
            if (s != null)
                format.SetName(s);

            s = node[FormatKeys.Style];
            if (s != null)
                format.SetStyle(s);

            // A variant name is applied only with either a number, which takes precedence, or a
            // text value. If both are absent the variant is ignored.
            s = node[FormatKeys.Variant];
            if (s != null)
            {
                string number = node[EncodedStrings.Get("", 60294)];
                if (number != null)
                    format.SetVariant(s, int.Parse(number));
                else
                {
                    string text = node[EncodedStrings.Get("", 57624)];
                    if (text != null)
                        format.SetVariant(s, text);
                }
            }

            s = node[FormatKeys.Weight];
            if (s != null)
                format.SetWeight(s);

            s = node[FormatKeys.Size];
            if (s != null)
                format.SetSize(float.Parse(s, NumberFormatInfo.InvariantInfo));

            // A size given with the suffix is relative: the final character is dropped, the number
            // is divided by EncodedNumbers.Float(5) and then scaled by the reference size. Because
            // this runs after the absolute size, it wins when both are present. A value without
            // the suffix is ignored.
            s = node[EncodedStrings.Get("", 59102)];
            if (s != null && s.EndsWith(EncodedStrings.Get("", 60697)))
            {
                float share = float.Parse(s.Substring(0, s.Length - 1), NumberFormatInfo.InvariantInfo) / EncodedNumbers.Float(5);
                format.SetSize(share * format.Metrics.ReferenceSize);
            }

            s = node[FormatKeys.Color];
            if (s != null)
                format.SetColor(s);

            s = node[EncodedStrings.Get("", 60443)];
            if (s != null)
                format.SetRotation(ValueParser.ParseRange(s));

            return format;
        }

        /// <summary>
        /// The first attribute is required. Without it an ArgumentException is thrown before any
        /// candidate is created.
        /// </summary>
        public static OcrTableCandidate ReadTableCandidate(XmlAttributeSet node)
        {
            string s = node[EncodedStrings.Get("", 63052)];
            if (s == null)
                throw new ArgumentException(EncodedStrings.Get("", 61553));

            OcrTableCandidate candidate = OcrTableCandidate.Create(s);
            int flags = 0;
            // When this attribute matches the first value, no bit is added. Otherwise at most one
            // of two bits is added, depending on which of two further values it matches, and any
            // other value adds nothing.
            s = node[EncodedStrings.Get("", 63728)];
            if (s != null && !TextCompare.Matches(EncodedStrings.Get("", 58125), s))
            {
                if (TextCompare.Matches(EncodedStrings.Get("", 58809), s))
                    flags |= EncodedNumbers.Int(11);
                else if (TextCompare.Matches(EncodedStrings.Get("", 58359), s))
                    flags |= EncodedNumbers.Int(4);
            }

            // Both attributes are compared against the same value, each setting its own bit. Flags
            // is then assigned in one step.
            if (TextCompare.Matches(EncodedStrings.Get("", 62665), node[EncodedStrings.Get("", 59250)]))
                flags |= EncodedNumbers.Int(9);
            if (TextCompare.Matches(EncodedStrings.Get("", 62665), node[EncodedStrings.Get("", 59222)]))
                flags |= EncodedNumbers.Int(8);
            candidate.Flags = flags;

            s = node[EncodedStrings.Get("", 59098)];
            if (s != null)
                candidate.Caption = s;

            // Size is set only when both dimensions are present. A single one is ignored.
            string s1 = node[EncodedStrings.Get("", 63613)];
            string s2 = node[EncodedStrings.Get("", 59632)];
            if (s1 != null && s2 != null)
                candidate.SetSize(float.Parse(s1, NumberFormatInfo.InvariantInfo), float.Parse(s2, NumberFormatInfo.InvariantInfo));

            s = node[EncodedStrings.Get("", 58006)];
            if (s != null)
                candidate.SetLower(float.Parse(s, NumberFormatInfo.InvariantInfo));

            s = node[EncodedStrings.Get("", 62426)];
            if (s != null)
                candidate.SetUpper(float.Parse(s, NumberFormatInfo.InvariantInfo));

            s = node[EncodedStrings.Get("", 61291)];
            if (s != null)
                candidate.Confidence = float.Parse(s, NumberFormatInfo.InvariantInfo);

            return candidate;
        }

        /// <summary>
        /// The five layout switches are always assigned, so an absent attribute yields whatever
        /// AttributeFlags.IsSet returns for it.
        /// </summary>
        public static ParagraphFormat ReadParagraphFormat(XmlAttributeSet node)
        {
            ParagraphFormat format = new ParagraphFormat();
            format.KeepTogether = AttributeFlags.IsSet(node, EncodedStrings.Get("", 58456));
            format.KeepWithNext = AttributeFlags.IsSet(node, EncodedStrings.Get("", 57377));
            format.PageBreakBefore = AttributeFlags.IsSet(node, EncodedStrings.Get("", 62935));
            format.WidowControl = AttributeFlags.IsSet(node, EncodedStrings.Get("", 60655));
            format.IsList = AttributeFlags.IsSet(node, EncodedStrings.Get("", 59261));

            string s = node[EncodedStrings.Get("", 59477)];
            if (s != null)
            {
                // The conditional expression has type int, so a letter is stored as its character
                // code: "a" gives 97, "3" gives 3 and "12" gives 12. An empty value throws at
                // s[0], and a non-letter start such as "1a" throws from int.Parse.
                char first = s[0];
                format.ListMarker = char.IsLetter(first) ? first : int.Parse(s);
            }

            s = node[EncodedStrings.Get("", 60237)];
            // The marker format is built from the attribute string together with metrics read from
            // the same node.
            if (s != null)
                format.MarkerFormat = new TextFormat(s, PageMetrics.FromNode(node));

            s = node[EncodedStrings.Get("", 61539)];
            if (s != null)
                format.IndentLeft = float.Parse(s, NumberFormatInfo.InvariantInfo);

            s = node[EncodedStrings.Get("", 58105)];
            if (s != null)
                format.IndentRight = float.Parse(s, NumberFormatInfo.InvariantInfo);

            // This is the same attribute that ReadStyle reads into Size.
            s = node[EncodedStrings.Get("", 58212)];
            if (s != null)
                format.FontSize = float.Parse(s, NumberFormatInfo.InvariantInfo);

            return format;
        }

        public static TextBlock ReadTextBlock(XmlAttributeSet node)
        {
            // Wraps the full text style, including family and spacing, in a new block.
            return new TextBlock((ElementStyle)ReadTextStyle(node));
        }

        public static TextStyle ReadTextStyle(XmlAttributeSet node)
        {
            // Starts from the common style read by ReadStyle, then adds family, line spacing and
            // letter spacing when present.
            TextStyle style = new TextStyle(ReadStyle(node));
            string s = node[EncodedStrings.Get("", 63620)];
            if (s != null)
                style.SetFamily(s);

            s = node[EncodedStrings.Get("", 63051)];
            if (s != null)
                style.LineSpacing = float.Parse(s, NumberFormatInfo.InvariantInfo);

            s = node[EncodedStrings.Get("", 62815)];
            if (s != null)
                style.LetterSpacing = float.Parse(s, NumberFormatInfo.InvariantInfo);

            return style;
        }

        public static ElementStyle ReadStyle(XmlAttributeSet node)
        {
            ElementStyle style = new ElementStyle();
            // Each style gets its own metrics read from this node.
            style.Metrics = PageMetrics.FromNode(node);

            string s = node[EncodedStrings.Get("", 58212)];
            if (s != null)
                style.Size = float.Parse(s, NumberFormatInfo.InvariantInfo);

            // If this length attribute is present, it overrides the plain numeric size read just
            // above. It is parsed by ValueParser.ParseLength with EncodedNumbers.Float(25) as the
            // second argument.
            s = node[EncodedStrings.Get("", 57663)];
            if (s != null)
                style.Size = ValueParser.ParseLength(s, EncodedNumbers.Float(25));

            s = node[EncodedStrings.Get("", 59654)];
            // Without a format attribute the style is returned with no format set, and color is
            // then not read at all.
            if (s == null)
                return style;

            TextFormat format = new TextFormat(s);
            if ((s = node[FormatKeys.Color]) != null)
                format.SetColor(s);
            style.SetFormat(format);
            return style;
        }

        /// <summary>
        /// Clones the source image with empty text, then overwrites only the image measurements the
        /// node supplies.
        /// </summary>
        public static ImageElement CloneImage(ImageElement source, XmlAttributeSet node)
        {
            ImageElement element = source.CloneWithText(string.Empty);
            ReadImageProperties(element, node);
            return element;
        }

        public static ColumnLayout ReadColumns(XmlAttributeSet node)
        {
            ColumnLayout layout;
            // An explicit width list fixes the column count: each separated token becomes one
            // width, so "10 20 30" style input gives three columns, provided the separator
            // matches. A token that is not a number throws.
            string s = node[EncodedStrings.Get("", 58417)];
            if (s != null)
            {
                Tokenizer tokenizer = new Tokenizer(s, EncodedStrings.Get("", 62924));
                ArrayList tokens = new ArrayList();
                while (tokenizer.HasMoreTokens())
                    tokens.Add(tokenizer.NextToken());

                layout = new ColumnLayout(tokens.Count);
                float[] widths = new float[layout.Count];
                for (int index = 0; index < tokens.Count; index++)
                {
                    s = (string)tokens[index];
                    widths[index] = float.Parse(s, NumberFormatInfo.InvariantInfo);
                }

                layout.Widths = widths;
            }
            else
            {
                s = node[EncodedStrings.Get("", 58260)];
                // Any failure parsing the count, including a missing attribute (null), bad text or
                // overflow, falls back to a single column.
                try
                {
                    layout = new ColumnLayout(int.Parse(s));
                }
                catch
                {
                    layout = new ColumnLayout(1);
                }
            }

            // Fixed defaults are set before the optional attributes, so ReadOrientation at the end
            // can replace them from the node.
            layout.Flags = EncodedNumbers.Int(198);
            layout.Orientation = EncodedNumbers.Float(2);
            layout.Divider.Flags = EncodedNumbers.Int(198);

            s = node[EncodedStrings.Get("", 62809)];
            if (s != null)
                layout.StartIndex = int.Parse(s);

            s = node[EncodedStrings.Get("", 58186)];
            if (s != null)
                layout.SetUnit(s);

            s = node[EncodedStrings.Get("", 60864)];
            if (s != null)
                layout.Padding = float.Parse(s, NumberFormatInfo.InvariantInfo);

            s = node[EncodedStrings.Get("", 62904)];
            if (s != null)
                layout.Margin = float.Parse(s, NumberFormatInfo.InvariantInfo);

            s = node[EncodedStrings.Get("", 59551)];
            if (s != null)
                layout.Offset = float.Parse(s, NumberFormatInfo.InvariantInfo);

            s = node[EncodedStrings.Get("", 61343)];
            if (s != null)
            {
                // A value with the suffix has its last character dropped and leaves
                // SpacingIsAbsolute as it was. A plain value such as "12" sets Spacing to 12 and
                // marks it absolute.
                if (s.EndsWith(EncodedStrings.Get("", 59991)))
                    layout.Spacing = float.Parse(s.Substring(0, s.Length - 1), NumberFormatInfo.InvariantInfo);
                else
                {
                    layout.Spacing = float.Parse(s, NumberFormatInfo.InvariantInfo);
                    layout.SpacingIsAbsolute = true;
                }
            }

            layout.IsBalanced = AttributeFlags.IsSet(node, EncodedStrings.Get("", 58287));
            layout.HasSeparator = AttributeFlags.IsSet(node, EncodedStrings.Get("", 60087));
            layout.KeepTogether = AttributeFlags.IsSet(node, EncodedStrings.Get("", 60658));
            // Orientation attributes are applied last, after all the column-specific values.
            ReadOrientation(layout, node);
            return layout;
        }
    }
}
