/*
 * Per-format readers fill the inherited Pixels array in row-major order, one gray byte per source
 * pixel. Each reader copies a single row at a time into a reusable buffer, converts it, and then
 * moves the copy rectangle down one row. A size-only constructor and the It factory build
 * instances around pixel arrays that already exist.
 */
using IronOcr.Extensions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace IronOcr.Extensions
{
    partial class BitmapSourceBackedBitmap : GrayscaleBitmap
    {
        protected BitmapSourceBackedBitmap(int width, int height) : base(width, height)
        {

        }

        #region WithBgra32

        private void ExtractPixelsFromBgra32BitmapSource(BitmapSource buffer)
        {
            var w = buffer.PixelWidth;
            var YY = buffer.PixelHeight;
            var PixelFormat = buffer.Format;
            // Rounds bits up to whole bytes, so 32 bits gives 4 and 16 bits gives 2.
            var bytesPerPixel = (PixelFormat.BitsPerPixel + 7) / 8;
            // Rows are packed without padding, so a Bgra32 image 100 pixels wide needs 400 bytes.
            var stride = w * bytesPerPixel;
            byte[] bitmapData = new byte[stride];
            var rect = new Int32Rect(0, 0, w, 1);
            int index = 0;
            int step = 1;
            for (int y = 0; y < YY; y += step)
            {
                buffer.CopyPixels(rect, bitmapData, stride, 0);
                for (int p = 0; p < stride; p += bytesPerPixel)
                {
                    // Assume Little Endian
                    byte blue = bitmapData[p + 0];
                    byte green = bitmapData[p + 1];
                    byte red = bitmapData[p + 2];
                    byte alpha = bitmapData[p + 3];
                    byte gray = ConvertRgbToGrayScale(red, green, blue);
                    // Blends the gray value over white by alpha. At alpha 255, a gray of 200
                    // becomes 199 plus 0. At alpha 0, any gray becomes 0 plus 255*255>>8, which is
                    // 254.
                    gray = (byte)((gray * alpha >> 8) + (255 * (255 - alpha) >> 8));
                    Pixels[index] = gray;
                    index += step;
                }

                rect.Y += 1;
            }
        }

        #endregion WithBgra32

        #region WithRgb555

        private void ExtractPixelsFromRgb555BitmapSource(BitmapSource buffer)
        {
            var w = buffer.PixelWidth;
            var YY = buffer.PixelHeight;
            var PixelFormat = buffer.Format;
            var bytesPerPixel = (PixelFormat.BitsPerPixel + 7) / 8;
            var stride = w * bytesPerPixel;
            byte[] bitmapData = new byte[stride];
            var rect = new Int32Rect(0, 0, w, 1);
            int index = 0;
            int step = 1;
            for (int y = 0; y < YY; y += step)
            {
                buffer.CopyPixels(rect, bitmapData, stride, 0);
                for (int p = 0; p < stride; p += bytesPerPixel)
                {
                    byte c0 = bitmapData[p + 0];
                    byte c1 = bitmapData[p + 1];
                    var b = c0 & 31;
                    // Green spans bits 5 to 9, made of the top 3 bits of the low byte and the low
                    // 2 bits of the high byte.
                    var g = (((c0 & 224) >> 5) | ((c1 & 3) << 3)) & 31;
                    // (x*527+23)>>6 stretches a 5-bit value to 0..255, so 0 maps to 0 and 31 maps
                    // to 16360>>6, which is 255.
                    var r = ((c1 >> 2) & 31) * 527 + 23 >> 6;
                    g = g * 527 + 23 >> 6;
                    b = b * 527 + 23 >> 6;
                    Pixels[index] = ConvertRgbToGrayScale(r, g, b);
                    index += step;
                }

                rect.Y += 1;
            }
        }

        #endregion WithRgb555

        protected override AnyBitmap It(byte[] stream, int w, int h)
        {
            // Builds a new instance of the given size around the supplied pixel array.
            return new BitmapSourceBackedBitmap(w, h) { Pixels = stream };
        }
    }
}
