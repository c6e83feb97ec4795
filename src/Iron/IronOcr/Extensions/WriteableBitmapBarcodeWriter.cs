/*
 * Rasterizes a ZXing BitMatrix into a 96 DPI Bgra32 WriteableBitmap. Render fills one int array
 * row by row, repeating each module scale times across and each module row scale times down. It
 * pads leftover width and rows with the background color, then writes the array to the bitmap in
 * one call. The colors are read when Render runs, so changes made before a call affect its output.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
	internal sealed class WriteableBitmapBarcodeWriter : IBarcodeRenderer<WriteableBitmap>
	{
		private static readonly FontFamily _DefaultFontFamily = new FontFamily("DEFAULT_FONT_FAMILY");

		public Color ForegroundColor { get; set; }

		public Color BackgroundColor { get; set; }

		public FontFamily FontFamily { get; set; }

		public double FontSize { get; set; }

		public FontStretch FontStretch { get; set; }

		public FontStyle FontStyle { get; set; }

		public FontWeight FontWeight { get; set; }

		public WriteableBitmapBarcodeWriter()
		{
			ForegroundColor = Colors.Black;
			BackgroundColor = Colors.White;
			FontFamily = _DefaultFontFamily;
			FontSize = 12.0;
			FontStretch = FontStretches.Normal;
			FontStyle = FontStyles.Normal;
			FontWeight = FontWeights.Normal;
		}

		public WriteableBitmap Render(BitMatrix matrix, BarcodeFormat format, string content)
		{
			return Render(matrix, format, content, null);
		}

		public WriteableBitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
		{
			int defaultMargin;
			// For the listed one-dimensional formats with non-empty content and PureBarcode not
			// true, the bottom 16 matrix rows are left out of the drawing. Every other case uses
			// no margin.
			if (options?.PureBarcode != true && !string.IsNullOrEmpty(content))
			{
				if (format == BarcodeFormat.CODE_39 || format == BarcodeFormat.CODABAR || format == BarcodeFormat.CODE_128 ||
					format == BarcodeFormat.EAN_8 || format == BarcodeFormat.EAN_13 || format == BarcodeFormat.ITF ||
					format == BarcodeFormat.MSI || format == BarcodeFormat.PLESSEY || format == BarcodeFormat.UPC_A)
				{
					defaultMargin = 16;
				}
				else
				{
					defaultMargin = 0;
				}
			}
			else
			{
				defaultMargin = 0;
			}

			int width = matrix.Width, height = matrix.Height;
			int scale = 1;

			if (options != null)
			{
				if (options.Width > matrix.Width)
				{
					width = options.Width;
				}
				if (options.Height > matrix.Height)
				{
					height = options.Height;
				}
				// Scale is the largest whole factor that fits both dimensions. For example, a
				// 100x30 matrix with options 250x100 gives 250/100=2 and 100/30=3, so scale is 2.
				// Smaller option sizes never shrink the image below the matrix size.
				scale = width / matrix.Width;
				if (scale > height / matrix.Height)
				{
					scale = height / matrix.Height;
				}
			}

			// Packs each color as 0xAARRGGBB, which on a little-endian machine is laid out in
			// memory as the B, G, R, A bytes that Bgra32 expects.
			int foregroundColor = (ForegroundColor.A << 24) | (ForegroundColor.R << 16) | (ForegroundColor.G << 8) | ForegroundColor.B;
			int backgroundColor = (BackgroundColor.A << 24) | (BackgroundColor.R << 16) | (BackgroundColor.G << 8) | BackgroundColor.B;

			WriteableBitmap result;

			result = new WriteableBitmap(width, height, 96, 96, PixelFormats.Bgra32, null);
			int stride = width * 4;
			int[] pixels = new int[width * height];

			int y, h;
			// h is the running write index into pixels, shared with the bottom fill below, so
			// these loops must run in this order.
			for (y = 0, h = 0; y < matrix.Height - defaultMargin; y++)
			{
				int x;
				for (int scaleY = 0; scaleY < scale; scaleY++)
				{
					for (x = 0; x < matrix.Width; x++)
					{
						int columnColor = matrix[x, y] ? foregroundColor : backgroundColor;
						for (int scaleX = 0; scaleX < scale; scaleX++)
						{
							pixels[h++] = columnColor;
						}
					}
					// Pads each scaled row on the right. For example, width 250 at scale 2 over
					// 100 modules leaves 50 background pixels.
					for (x = scale * matrix.Width; x < width; x++)
					{
						pixels[h++] = backgroundColor;
					}
				}
			}

			for (y = matrix.Height * scale - defaultMargin; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					pixels[h++] = backgroundColor;
				}
			}

			// Stride is width*4 bytes because each Bgra32 pixel occupies one int.
			result.WritePixels(new Int32Rect(0, 0, width, height), pixels, stride, 0);

			return result;
		}
	}
}
