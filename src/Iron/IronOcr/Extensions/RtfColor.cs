/*
 * Models one entry of an RTF color table as three integer components plus the number that refers
 * to the entry. When the base's irxjpl is set, the constructors without an explicit number, and
 * xhomjx, take colorNumber from irxjpl.ritapt().rbpwao(this). WriteBegin emits NumberTag followed
 * by that number. xrmycz emits the red, green and blue tags, each followed by its value, and ends
 * the entry with a separator byte. Equality and hashing depend only on the three components, never
 * on the number.
 */
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed class RtfColor : iodgid, iodgib, iodgia, iodggd
    {
        /// <summary>
        /// Byte 59 is the ASCII semicolon, written once after the blue value to close each entry.
        /// </summary>
        private const byte ColorSeparator = 59;

        private readonly int blue;

        private int colorNumber;

        private readonly int green;

        private readonly int red;

        private static readonly byte[] BlueTag;

        private static readonly byte[] GreenTag;

        private static readonly byte[] NumberTag;

        private static readonly byte[] RedTag;

        /// <summary>
        /// Takes its number as given and does no lookup, so the caller must pick an index that
        /// matches the entry's position in its list.
        /// </summary>
        protected internal RtfColor(iodgkv document, int redValue, int greenValue, int blueValue, int number)
            : base(document)
        {
            red = redValue;
            green = greenValue;
            blue = blueValue;
            colorNumber = number;
        }

        public RtfColor(iodgkv document, RtfColor source)
            : base(document)
        {
            // A null source leaves all three components at zero.
            if (source != null)
            {
                red = source.GetRed();
                green = source.GetGreen();
                blue = source.GetBlue();
            }
            // Without irxjpl the number stays at its default of zero.
            if (irxjpl != null)
            {
                colorNumber = irxjpl.ritapt().rbpwao(this);
            }
        }

        public RtfColor(iodgkv document, iodgfd color)
            : base(document)
        {
            if (color != null)
            {
                red = color.bsubuv;
                green = color.bsubuu;
                blue = color.bsubut;
            }
            if (irxjpl != null)
            {
                colorNumber = irxjpl.ritapt().rbpwao(this);
            }
        }

        public RtfColor(iodgkv document, int redValue, int greenValue, int blueValue)
            : base(document)
        {
            red = redValue;
            green = greenValue;
            blue = blueValue;
            if (irxjpl != null)
            {
                colorNumber = irxjpl.ritapt().rbpwao(this);
            }
        }

        public override bool Equals(object obj)
        {
            RtfColor rtfColor = obj as RtfColor;
            if (rtfColor == null)
            {
                return false;
            }
            RtfColor rtfColor2 = (RtfColor)obj;
            // Two colors are equal when all three components match, so separate instances with the
            // same values count as one color.
            if (red == rtfColor2.GetRed() && green == rtfColor2.GetGreen())
            {
                return blue == rtfColor2.GetBlue();
            }
            return false;
        }

        public int GetBlue()
        {
            return blue;
        }

        public int GetColorNumber()
        {
            return colorNumber;
        }

        public int GetGreen()
        {
            return green;
        }

        public override int GetHashCode()
        {
            // Red fills the top byte, green starts at bit 16 and blue uses the low bits. For
            // example, (1, 2, 3) gives 16777216 + 131072 + 3 = 16908291.
            return red << 24 | green << 16 | blue;
        }

        public int GetRed()
        {
            return red;
        }

        public override void xhomjx(iodgkv document)
        {
            base.xhomjx(document);
            // The number is looked up again after the base call, so it reflects the state the base
            // call leaves.
            if (irxjpl != null)
            {
                colorNumber = irxjpl.ritapt().rbpwao(this);
            }
        }

        public void WriteBegin(Stream output)
        {
            // An IOException during either write is caught and ignored, so the caller gets no
            // signal when the output is only partly written.
            try
            {
                output.Write(NumberTag, 0, NumberTag.Length);
                Stream stream = output;
                byte[] array = cqxeeu(colorNumber);
                byte[] array2 = array;
                stream.Write(array, 0, array2.Length);
            }
            catch (IOException)
            {
            }
        }

        public override void xrmycy(Stream output)
        {
        }

        public void xrmycz(Stream output)
        {
            // Each tag goes right before the bytes that cqxeeu returns for its value, in red,
            // green, blue order.
            output.Write(RedTag, 0, RedTag.Length);
            byte[] array;
            array = cqxeeu(red);
            output.Write(array, 0, array.Length);
            output.Write(GreenTag, 0, GreenTag.Length);
            array = cqxeeu(green);
            output.Write(array, 0, array.Length);
            output.Write(BlueTag, 0, BlueTag.Length);
            array = cqxeeu(blue);
            output.Write(array, 0, array.Length);
            output.WriteByte(ColorSeparator);
        }

        public void WriteEnd(Stream output)
        {
        }

        static RtfColor()
        {
            BlueTag = iodgfk.bdjutg(iodiio.agynar("", 57347));
            GreenTag = iodgfk.bdjutg(iodiio.agynar("", 57451));
            NumberTag = iodgfk.bdjutg(iodiio.agynar("", 59432));
            RedTag = iodgfk.bdjutg(iodiio.agynar("", 59025));
        }
    }
}
