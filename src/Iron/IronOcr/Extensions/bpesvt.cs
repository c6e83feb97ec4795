using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Extensions
{
    /// <summary>
    /// DO NOT USE THIS IS FOR INTERNAL USE ONLY
    /// Calculate the fast sum over a given rectangle,
    /// it is better explained as a grid of rectangles from 0,0 to x,y that
    /// contain the sum of values under the rectangle
    /// </summary>
    sealed class bpesvt
    {
        protected uint[,] integralImage;

        int bmpWidth;
        int bmpHeight;

        public int vbmwdg { get { return bmpWidth; } } //Bmp Width
        public int vbmwdh { get { return bmpHeight; } } //Bmp Height
        public uint[,] vbmwdi { get { return integralImage; } } //Integral Image

        protected bpesvt(int width, int height)
        {
            bmpWidth = width;
            bmpHeight = height;
            integralImage = new uint[height + 1, width + 1];
        }

        /// <summary>
        /// Creates a new integral sum stored in an array for fast calculation of sums over
        /// a given rectangle
        /// </summary>
        /// <param name="bmp">A Bitmap object that is in Format24bppRgb</param>
        public static bpesvt goxrng(Bitmap bmp)
        {
            if (bmp.PixelFormat == PixelFormat.Format24bppRgb == false) { throw new bpesvn(bpeuss.vskuhw("Bitmap object passed in is not Format24bppRgb", 58254)); }
            BitmapData bmd = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            bpesvt results = goxrnh(bmd);
            bmp.UnlockBits(bmd);
            return results;
        }

        /// <summary>
        /// Creates a new integral sum stored in an array for fast calculation of sums over
        /// a given rectangle
        /// </summary>
        /// <param name="bmd">A BitmapData object that is locked using ReadOnly that is in Format24bppRgb</param>
        public static bpesvt goxrnh(BitmapData bmd)
        {
            return goxrni(new bpesvw(bmd));
        }

        /// <summary>
        /// Creates a new integral sum stored in an array for fast calculation of sums over
        /// a given rectangle
        /// </summary>
        /// <param name="Data">A unsafe ptr wrapper class that has been Locked using ReadOnly that is Format24bppRgb</param>
        public static unsafe bpesvt goxrni(bpesvw Data)
        {
            if (Data.titygm != PixelFormat.Format24bppRgb) { throw new ArgumentException(bpeuss.vskuhw("Bitmap object passed in is not Format24bppRgb", 59506)); }
            int width = Data.titygj,
                stride = Data.titygl - width * 3,
                height = Data.titygk;

            var integralRgb = new bpesvt(width, height);
            var integralB = integralRgb.integralImage;

            var ptr = Data.titygi; //Data.Scan0
            var srcBytePtr = (byte*)ptr.ToPointer();

            int x, y;
            uint sum;


            for (y = 1; y <= height; y++)
            {

                sum = 0;
                for (x = 1; x <= width; x++, srcBytePtr += 3)
                {
                    sum += *srcBytePtr;
                    integralB[y, x] = sum + integralB[y - 1, x];
                }
                srcBytePtr += stride;

            }


            return integralRgb;
        }

        /// <summary>
        /// Calculted the Sum within an arbitrary rectangle
        /// </summary>
        /// <param name="x1">x of  top left corner</param>
        /// <param name="y1">y of  top left corner</param>
        /// <param name="x2">x of  bottom right corner</param>
        /// <param name="y2">y of bottom right corner</param>
        /// <returns></returns>
        public uint goxrnj(int x1, int y1, int x2, int y2)
        {

            //sanity checks
            if (x2 < 0 || y2 < 0 || x1 >= bmpWidth || y1 >= bmpHeight) { return 0; }

            if (x1 < 0) { x1 = 0; }
            if (y1 < 0) { y1 = 0; }

            x2 = x2 >= bmpWidth ? bmpWidth : x2 + 1;
            y2 = y2 >= bmpHeight ? bmpHeight : y2 + 1;

            return integralImage[y2, x2] + integralImage[y1, x1] - integralImage[y2, x1] - integralImage[y1, x2];
        }

        /// <summary>
        /// Calculate the difference between the sum of the rectangle right of x and the sum of the
        /// rectangle left of x, both l wide and spanning y - l to y + l - 1
        /// </summary>
        /// <param name="x">Any Start Position x</param>
        /// <param name="y">Any Start Position y</param>
        /// <param name="l">Half size of the region</param>
        /// <returns></returns>
        public int goxrnk(int x, int y, int l)
        {
            int y1 = y - l, 
                y2 = y + l - 1;
            uint sum2 = goxrnj(x, y1, x + l - 1, y2), 
                sum1 = goxrnj(x - l, y1, x - 1, y2);
            int res = (int)(sum2 - sum1);
            return res;
        }

        /// <summary>
        /// Calculate the difference between the sum of the rectangle below y and the sum of the
        /// rectangle above y, both l high and spanning x - l to x + l - 1
        /// </summary>
        /// <param name="x">Any Start Position x</param>
        /// <param name="y">Any Start Position y</param>
        /// <param name="l">Half size of the region</param>
        /// <returns></returns>
        public int goxrnl(int x, int y, int l)
        {
            int x1 = x - l, 
                x2 = x + l - 1;
            float sum2 = goxrnj(x1, y, x2, y + l - 1), 
                sum1 = goxrnj(x1, y - l, x2, y - 1);
            int res = (int)(sum2 - sum1);
            return res;
        }

        /// <summary>
        /// An optimized method for calculating the Sum in a rectangle of some size and location,
        /// doesn't use bounds checking
        /// </summary>
        /// <param name="c">x of top left corner</param>
        /// <param name="r">y of top left corner</param>
        /// <param name="su">x of bottom right corner</param>
        /// <param name="sr">y of bottom right corner</param>
        /// <returns></returns>
        public uint goxrnm(int c, int r, int su, int sr)
        {
            su += 1;
            sr += 1;
            return integralImage[sr, su] + integralImage[r, c] - integralImage[sr, c] - integralImage[r, su];
        }

        // Calculate the sum in a square of some size and location
        public uint goxrnn(int x, int y, int s) { return goxrnj(x - s, y - s, x + s, y + s); }
        public uint goxrno(int x, int y, int s) { return goxrnm(x - s, y - s, x + s, y + s); }

        /// <summary>
        /// Calculated the mean within an arbitrary rectangle
        /// </summary>
        /// <param name="x1">x of  top left corner</param>
        /// <param name="y1">y of  top left corner</param>
        /// <param name="x2">x of  bottom right corner</param>
        /// <param name="y2">y of bottom right corner</param>
        /// <returns></returns>
        public float goxrnp(int x1, int y1, int x2, int y2)
        {
            //sanity checks
            if (x2 < 0 || y2 < 0 || x1 >= bmpWidth || y1 >= bmpHeight) { return 0; }

            if (x1 < 0) { x1 = 0; }
            if (y1 < 0) { y1 = 0; }

            x2 = x2 >= bmpWidth ? bmpWidth : x2 + 1;
            y2 = y2 >= bmpHeight ? bmpHeight : y2 + 1;

            return (float)((double)(integralImage[y2, x2] + integralImage[y1, x1] - integralImage[y2, x1] - integralImage[y1, x2]) / ((x2 - x1) * (y2 - y1)));
        }

        /// <summary>
        /// An optimized method for calculating the mean in a rectangle of some size and location,
        /// doesn't use bounds checking
        /// </summary>
        /// <param name="c">x of top left corner</param>
        /// <param name="r">y of top left corner</param>
        /// <param name="su">x of bottom right corner</param>
        /// <param name="sr">y of bottom right corner</param>
        /// <returns></returns>
        public float goxrnq(int c, int r, int su, int sr)
        {
            su += 1;
            sr += 1;

            return (float)((double)(integralImage[sr, su] + integralImage[r, c] - integralImage[sr, c] - integralImage[r, su]) / ((su - c) * (sr - r)));
        }

        // Calculate the mean in a square of some size and location
        public float goxrnr(int c, int r, int s) { return goxrnp(c - s, r - s, c + s, r + s); }
        public float goxrns(int c, int r, int s) { return goxrnq(c - s, r - s, c + s, r + s); }

    }
}
