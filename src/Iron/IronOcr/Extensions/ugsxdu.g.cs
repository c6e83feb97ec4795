using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Integral image or summed area table is an algorithm for quickly and efficiently generating the sum of values in a rectangular subset of a grid.
    /// For quick and dirty calculation of Mean pixel color in a given rectangular area
    /// </summary>
    internal sealed class IntegralImage
    {
        /// <summary>
        /// Defines the width and height of the canvas represented by this Integral image
        /// </summary>
        public int Width { get; }
        public int Height { get; }
        public uint[,] Source { get; }

        protected IntegralImage(int width, int height)
        {
            Width = width;
            Height = height;
            Source = new uint[height + 1, width + 1];
        }

        public static IntegralImage Create(Bitmap image)
        {
            if (image.PixelFormat != PixelFormat.Format8bppIndexed) throw new OcrException("Image cannot contain alpha channel (i.e. pixel format must not be 32bpp).");
            var data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            var integralImage = Create(data);
            image.UnlockBits(data);

            return integralImage;
        }

        public static IntegralImage Create(BitmapData image)
        {
            return Create(new IntPtrUnsafe(image));
        }

        public static unsafe IntegralImage Create(IntPtrUnsafe image)
        {
            if (image.PixelFormat != PixelFormat.Format8bppIndexed) throw new ArgumentException("Image cannot contain alpha channel (i.e. pixel format must not be 32bpp).");


            int width = image.Width;
            int height = image.Height;
            
            var integralImage = new IntegralImage(width, height);

            byte* p = (byte*)image.Ptr.ToPointer();
            int offset = image.Stride - width;
            var src = integralImage.Source;

            for (int y = 1; y <= height; ++y)
            {
                uint rowSum = 0;
                for (int x = 1; x <= width; ++x, ++p)
                {
                    rowSum += p[0];
                    src[y, x] = rowSum + src[y - 1, x];
                }

                p += offset;
            }

            return integralImage;
        }

        /// <summary>
        /// Summs the rectangle, clamped to the image bounds
        /// </summary>
        /// <param name="xStart">Upper left x</param>
        /// <param name="yStart">Upper left y</param>
        /// <param name="xEnd">Bottom right x (inclusive)</param>
        /// <param name="yEnd">Bottom right y (inclusive)</param>
        public uint Sum(int xStart, int yStart, int xEnd, int yEnd)
        {
            if (xEnd < 0 || yEnd < 0 || xStart >= Width || yStart >= Height) return 0;

            // Clamp variables
            if (xStart < 0) xStart = 0;
            if (yStart < 0) yStart = 0;
            xEnd++;
            yEnd++;
            if (xEnd > Width) xEnd = Width;
            if (yEnd > Height) yEnd = Height;

            return Source[yEnd, xEnd] + Source[yStart, xStart] - Source[yEnd, xStart] - Source[yStart, xEnd];
        }

        /// <summary>
        /// Difference between the right and the left half of the window
        /// </summary>
        /// <param name="x">X center</param>
        /// <param name="y">Y center</param>
        /// <param name="r">Window radius</param>
        public int HorizontalDifference(int x, int y, int r)
        {
            int yMin = y - r;
            int yMax = y + r - 1;
            var right = Sum(x, yMin, x + r - 1, yMax);
            var left = Sum(x - r, yMin, x - 1, yMax);
            return (int)(right - left);
        }

        /// <summary>
        /// Difference between the lower and the upper half of the window
        /// </summary>
        /// <param name="x">X center</param>
        /// <param name="y">Y center</param>
        /// <param name="r">Window radius</param>
        public int VerticalDifference(int x, int y, int r)
        {
            int xMin = x - r;
            int xMax = x + r - 1;
            float lower = Sum(xMin, y, xMax, y + r - 1);
            float upper = Sum(xMin, y - r, xMax, y - 1);
            return (int)(lower - upper);
        }

        /// <summary>
        /// Summs the Width x Height rectangle without bounds checking
        /// </summary>
        /// <param name="xLeft">Upper left x</param>
        /// <param name="yUpper">Upper left y</param>
        /// <param name="xRight">Bottom right x (inclusive)</param>
        /// <param name="yLower">Bottom right y (inclusive)</param>
        public uint SumUnclamped(int xLeft, int yUpper, int xRight, int yLower)
        {
            xRight++;
            yLower++;
            return Source[yLower, xRight] + Source[yUpper, xLeft] - Source[yLower, xLeft] - Source[yUpper, xRight];
        }

        /// <summary>
        /// Summs the square around (x, y), clamped to the image bounds
        /// </summary>
        public uint Sum(int x, int y, int size)
        {
            return Sum(x - size, y - size, x + size, y + size);
        }

        /// <summary>
        /// Summs the square around (x, y) without bounds checking
        /// </summary>
        public uint SumUnclamped(int x, int y, int size)
        {
            return SumUnclamped(x - size, y - size, x + size, y + size);
        }

        /// <summary>
        /// Summs the rectangle, clamped to the image bounds, and divides by its area
        /// </summary>
        /// <param name="xLeft">Upper left x</param>
        /// <param name="yUpper">Upper left y</param>
        /// <param name="xRight">Bottom right x (inclusive)</param>
        /// <param name="yLower">Bottom right y (inclusive)</param>
        public float Mean(int xLeft, int yUpper, int xRight, int yLower)
        {
            if (xRight < 0 || yLower < 0 || xLeft >= Width || yUpper >= Height) return 0f;

            if (xLeft < 0) xLeft = 0;
            if (yUpper < 0) yUpper = 0;
            xRight++;
            yLower++;
            if (xRight > Width) xRight = Width;
            if (yLower > Height) yLower = Height;

            return (float)((double)(Source[yLower, xRight] + Source[yUpper, xLeft] - Source[yLower, xLeft] - Source[yUpper, xRight]) / (double)((xRight - xLeft) * (yLower - yUpper)));
        }

        /// <summary>
        /// Summs the rectangle without bounds checking and divides by its area
        /// </summary>
        /// <param name="xLeft">Upper left x</param>
        /// <param name="yUpper">Upper left y</param>
        /// <param name="xRight">Bottom right x (inclusive)</param>
        /// <param name="yLower">Bottom right y (inclusive)</param>
        public float MeanUnclamped(int xLeft, int yUpper, int xRight, int yLower)
        {
            xRight++;
            yLower++;
            return (float)((double)(Source[yLower, xRight] + Source[yUpper, xLeft] - Source[yLower, xLeft] - Source[yUpper, xRight]) / (double)((xRight - xLeft) * (yLower - yUpper)));
        }

        /// <summary>
        /// Mean of the square around (x, y), clamped to the image bounds
        /// </summary>
        public float Mean(int x, int y, int size)
        {
            return Mean(x - size, y - size, x + size, y + size);
        }

        /// <summary>
        /// Mean of the square around (x, y) without bounds checking
        /// </summary>
        public float MeanUnclamped(int x, int y, int size)
        {
            return MeanUnclamped(x - size, y - size, x + size, y + size);
        }
    }
}
