/*
 * Holds a mutable colour as four separate bytes and converts to and from System.Drawing.Color
 * through the nehfjv property. The constructors fill the channels from separate bytes or from a
 * Color. Constructors that take no alpha get it from ugszaq.ydkbom.
 */
using System.Drawing;

namespace IronOcr.Extensions
{
    internal sealed class ugsxdk
    {
        public const short mypoas = 2;
        public const short mypoat = 1;
        public const short mypoau = 0;
        public const short mypoav = 3;

        /// <summary>
        /// As the constructors assign them, mypoaw holds red, mypoax green, mypoay blue and mypoaz
        /// alpha.
        /// </summary>
        public byte mypoaw;
        public byte mypoax;
        public byte mypoay;
        public byte mypoaz;

        public ugsxdk()
        {
            mypoaw = (byte)ugszaq.ydkbom(2);
            mypoax = (byte)ugszaq.ydkbom(2);
            mypoay = (byte)ugszaq.ydkbom(2);
            mypoaz = (byte)ugszaq.ydkbom(51);
        }

        public ugsxdk(byte red, byte green, byte blue)
        {
            mypoaw = red;
            mypoax = green;
            mypoay = blue;
            mypoaz = (byte)ugszaq.ydkbom(51);
        }

        public ugsxdk(byte red, byte green, byte blue, byte alpha)
        {
            mypoaw = red;
            mypoax = green;
            mypoay = blue;
            mypoaz = alpha;
        }

        public ugsxdk(Color color)
        {
            mypoaw = color.R;
            mypoax = color.G;
            mypoay = color.B;
            mypoaz = color.A;
        }

        public Color nehfjv
        {
            // Color.FromArgb takes alpha first, so mypoaz leads the argument list.
            get => Color.FromArgb(mypoaz, mypoaw, mypoax, mypoay);
            set
            {
                mypoaw = value.R;
                mypoax = value.G;
                mypoay = value.B;
                mypoaz = value.A;
            }
        }
    }
}
