/*
 * Holds one pixel as four separate byte channels and converts to and from System.Drawing.Color.
 * The fields are the only stored state, so the Color property is rebuilt from them on each read.
 */
using System.Drawing;

namespace IronOcr.Assets.Extensions
{
    internal sealed class PixelColor
    {
        /// <summary>
        /// Channel positions within a pixel are blue 0, green 1, red 2 and alpha 3; nothing in this
        /// class reads them.
        /// </summary>
        public const short RedIndex = 2;
        public const short GreenIndex = 1;
        public const short BlueIndex = 0;
        public const short AlphaIndex = 3;
        public byte Red;
        public byte Green;
        public byte Blue;
        public byte Alpha;
        public Color Color
        {
            // Builds a new Color from the four fields on every read; FromArgb takes alpha first,
            // then red, green and blue.
            get => Color.FromArgb(Alpha, Red, Green, Blue);
            set
            {
                Red =
                value.R;
                Green =
                value.G;
                Blue =
                value.B;
                Alpha =
                value.A;
            }
        }
        /// <summary>
        /// Channel defaults come from tlqbmv.cxgscu rather than literals, and alpha uses a
        /// different argument from the three colour channels.
        /// </summary>
        public PixelColor()
        {
            Red = (byte)tlqbmv.cxgscu(1);
            Green = (byte)tlqbmv.cxgscu(1);
            Blue = (byte)tlqbmv.cxgscu(1);
            Alpha = (byte)tlqbmv.cxgscu(154);
        }
        public PixelColor(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = (byte)tlqbmv.cxgscu(154);
        }
        public PixelColor(byte red, byte green, byte blue, byte alpha)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = alpha;
        }
        public PixelColor(Color color)
        {
            Red = color.R;
            Green = color.G;
            Blue = color.B;
            Alpha = color.A;
        }
    }
}
