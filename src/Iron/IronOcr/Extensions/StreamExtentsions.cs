/*
 * Creates blank 8-bit grayscale bitmaps and reads a requested number of bytes from a stream, using
 * two independent static helpers.
 */
using System.IO;
using System.Drawing;

namespace IronOcr.Extensions
{
	internal sealed class StreamExtentsions
	{
		public static Bitmap ToBitmap(int width, int height)
		{
			Bitmap result = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
			System.Drawing.Imaging.ColorPalette colorpal = result.Palette;
			int ColorPaletteIdx = 0;

			// Palette index i maps to gray (i,i,i), so a pixel value of 128 shows as mid-gray.
			while (ColorPaletteIdx < 256)
			{
				colorpal.Entries[ColorPaletteIdx] = Color.FromArgb(ColorPaletteIdx, ColorPaletteIdx, ColorPaletteIdx);
				ColorPaletteIdx++;
			}
			// The edited entries take effect only when the palette is assigned back.
			result.Palette = colorpal;
			return result;
		}

		public static int ReadFullyFromStream(Stream stream, byte[] buffer, int offset, int length)
		{
			int totalRead = 0;
			while (totalRead != length)
			{
				int read = stream.Read(buffer, offset + totalRead, length - totalRead);
				// Read can return fewer bytes than asked, so the loop keeps reading; zero means
				// end of stream, and then fewer than length bytes are returned.
				if (read == 0)
					break;
				totalRead += read;
			}
			return totalRead;
		}
	}
}
