/*
 * Renders a barcode bit matrix into a Bitmap, and for EAN-8, EAN-13, UPC-A and UPC-E it adds
 * readable digits under the bars; every other format goes to the base class. ynunaw reads only row
 * 0 of the matrix, paints one pixel-wide column per module and records the leftmost and rightmost
 * dark columns. DrawText then takes the format's TextLayout, has SplitText cut the content into
 * digit groups, and places each group in a rectangle measured in modules from that leftmost dark
 * column. A group that does not fit its slot raises ArgumentException.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
    internal sealed class ugsysc : ugsysd
    {
        /// <summary>
        /// Used when qtcjag is null; it stays null if creation in the static constructor fails, and
        /// then no text is drawn unless qtcjag is set.
        /// </summary>
        private static readonly Font DefaultFont;

        private TextLayout Ean8Layout;

        private TextLayout Ean13Layout;

        private TextLayout UpcALayout;

        private TextLayout UpcELayout;

        static ugsysc()
        {
            try
            {
                DefaultFont = new Font("iugfopqsz000001", 8f, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                // The failure is only traced, so the type still loads and later rendering falls
                // back to bars only.
                Trace.TraceError("iugfopqsz000010", ex.Message);
            }
        }

        public override Bitmap ynunaw(ugsyxn matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            if (format != BarcodeFormat.EAN_13 && format != BarcodeFormat.EAN_8 && format != BarcodeFormat.UPC_A && format != BarcodeFormat.UPC_E)
            {
                return base.ynunaw(matrix, format, content, options);
            }

            Brush background = new SolidBrush(qtcjad);
            int width = matrix.ftsxht;
            // Large starting value, so the first dark column replaces it; if row 0 has no dark
            // module, left stays 999999 and right stays 0.
            int left = 999999;
            int right = 0;
            Brush foreground = new SolidBrush(qtcjac);
            int height = matrix.ftsxhu;

            Font font = qtcjag;
            if (font == null)
                font = DefaultFont;

            // Text needs a usable font, no PureBarcode request and non-empty content.
            bool showText = font != null
                && (options == null || !options.PureBarcode)
                && !string.IsNullOrEmpty(content);

            // Options can only enlarge the bitmap, never shrink it below the matrix size; extra
            // width stays background because bars are drawn one pixel per column.
            if (options != null)
            {
                if (options.Width > width)
                    width = options.Width;
                if (options.Height > height)
                    height = options.Height;
            }

            Bitmap bitmap = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.Clear(qtcjad);

            int textHeight = 0;
            int textTop = 0;
            int barHeight;
            if (showText)
            {
                // A fixed sample string is measured only to get one line's height for the text
                // band.
                SizeF textSize = graphics.MeasureString("iugfopqsz000009", font, 9999999);
                textHeight = (int)Math.Ceiling(textSize.Height);
                textTop = height - textHeight;
                // Bars reach halfway into the text band, and the text rectangles later cover them
                // in background colour. For example, height 100 and textHeight 14 give textTop 86
                // and barHeight 93.
                barHeight = height - (int)(0.5f * textHeight);
            }
            else
            {
                barHeight = height;
            }

            // The bound is ftsxht - 1, so the last matrix column is not painted.
            for (int x = 0; x < matrix.ftsxht - 1; x++)
            {
                if (matrix[x, 0])
                {
                    if (x < left)
                        left = x;
                    if (x > right)
                        right = x;
                    graphics.FillRectangle(foreground, x, 0, 1, barHeight);
                }
                else
                {
                    graphics.FillRectangle(background, x, 0, 1, barHeight);
                }
            }

            if (showText)
            {
                switch (format)
                {
                    case BarcodeFormat.EAN_8:
                        DrawText(graphics, content, Ean8Layout, font, left, right, textTop, textHeight);
                        break;
                    case BarcodeFormat.EAN_13:
                        DrawText(graphics, content, Ean13Layout, font, left, right, textTop, textHeight);
                        break;
                    case BarcodeFormat.UPC_A:
                        DrawText(graphics, content, UpcALayout, font, left, right, textTop, textHeight);
                        break;
                    case BarcodeFormat.UPC_E:
                        DrawText(graphics, content, UpcELayout, font, left, right, textTop, textHeight);
                        break;
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Returns true whenever it finishes; any group that cannot be placed throws instead.
        /// </summary>
        private bool DrawText(Graphics graphics, string text, TextLayout layout, Font font, int left, int right, int top, int height)
        {
            // Small groups use 60% of the font size and sit at the top of the band; Normal groups
            // use the full font and are centred vertically.
            Font smallFont = new Font(font.FontFamily, 0.6f * font.Size);
            Brush background = new SolidBrush(qtcjad);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            Brush foreground = new SolidBrush(qtcjac);
            string[] groups = SplitText(text, layout);
            // Integer division: left 10 and right 104 span 95 pixels, which over 95 modules gives
            // 1 pixel per module.
            int moduleWidth = (right - left + 1) / layout.ModuleCount;

            for (int i = 0; i < layout.GroupStarts.Length; i++)
            {
                Font groupFont;
                if (layout.GroupSizes[i] == DigitSize.Normal)
                {
                    groupFont = font;
                    stringFormat.LineAlignment = StringAlignment.Center;
                }
                else
                {
                    groupFont = smallFont;
                    stringFormat.LineAlignment = StringAlignment.Near;
                }

                SizeF size = graphics.MeasureString(groups[i], groupFont, 9999999);
                int x;
                int groupWidth;
                // Offset -1 places the group just left of the first dark column, ending at left;
                // it throws if that would start before x = 0.
                if (layout.GroupOffsets[i] == -1)
                {
                    groupWidth = (int)Math.Ceiling(size.Width);
                    x = left - groupWidth;
                    if (x < 0)
                        throw new ArgumentException("iugfopqsz000003");
                }
                else
                {
                    // A width below 1 means the measured text width is used; otherwise the width
                    // is a count of modules, which must hold the measured text.
                    if (layout.GroupWidths[i] < 1)
                        groupWidth = (int)Math.Ceiling(size.Width);
                    else
                        groupWidth = layout.GroupWidths[i] * moduleWidth;
                    x = left + layout.GroupOffsets[i] * moduleWidth;
                    if (groupWidth < size.Width)
                        throw new ArgumentException("iugfopqsz000003");
                }

                RectangleF area = new RectangleF(x, top, groupWidth, height);
                // The background fill cuts away the bars under the digits before the text is
                // drawn.
                graphics.FillRectangle(background, area);
                graphics.DrawString(groups[i], groupFont, foreground, area, stringFormat);
            }

            return true;
        }

        private string[] SplitText(string text, TextLayout layout)
        {
            // When the length differs, the text goes through ugsyvc.oiusvc once and is checked
            // again; a second mismatch throws.
            if (text.Length != layout.Length)
            {
                text = ugsyvc.oiusvc(text);
            }

            if (text.Length != layout.Length)
                throw new ArgumentException(string.Format("iugfopqsz000002", layout.Length, text.Length));

            string[] groups = new string[layout.GroupStarts.Length];
            for (int i = 0; i < layout.GroupStarts.Length; i++)
            {
                // Each group runs from its start to the next group's start, and the last group
                // runs to the end. Starts {0, 1, 7} on 13 characters give lengths 1, 6 and 6.
                if (i == layout.GroupStarts.Length - 1)
                    groups[i] = text.Substring(layout.GroupStarts[i]);
                else
                    groups[i] = text.Substring(layout.GroupStarts[i], layout.GroupStarts[i + 1] - layout.GroupStarts[i]);
            }

            return groups;
        }

        private enum DigitSize
        {
            Small = 0,
            Normal = 1,
        }

        /// <summary>
        /// Per-format text placement: Length is the expected content length and ModuleCount is the
        /// module span from left to right. The arrays run in parallel, one entry per group, with
        /// offsets and widths counted in modules.
        /// </summary>
        private struct TextLayout
        {
            public int Length;
            public int ModuleCount;
            public int[] GroupStarts;
            public DigitSize[] GroupSizes;
            public int[] GroupOffsets;
            public int[] GroupWidths;
        }
    }
}
