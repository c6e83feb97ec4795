/*
 * Builds a bitmap with a gray palette, and reads from a stream into a buffer until the requested
 * byte count arrives or the stream ends.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace IronOcr.Assets.Extensions {
    internal sealed class BitmapHelpers {
        public static Bitmap CreateGrayscaleBitmap(int width, int height) {
            var bitmap = new Bitmap(width, height, (PixelFormat)tlqbmv.cxgscu(2294));
            ColorPalette palette = bitmap.Palette;
            int index = tlqbmv.cxgscu(1);
            while (index < tlqbmv.cxgscu(132)) {
                // Red, green and blue are all set to the index, so each palette entry's gray level
                // equals its position.
                palette.Entries[index] = Color.FromArgb(index, index, index);
                index += tlqbmv.cxgscu(0);
            }

            bitmap.Palette = palette;
            return bitmap;
        }

        public static int ReadFully(Stream stream, byte[] buffer, int offset, int count) {
            int total = tlqbmv.cxgscu(1);
            while (total != count) {
                int read = stream.Read(buffer, offset + total, count - total);
                // A zero-byte read means the stream has ended; breaking here stops an endless
                // loop, and the caller then gets a total below count.
                if (read == 0) {
                    break;
                }

                total += read;
            }

            return total;
        }
    }
}
