using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace IronOcr.Extensions
{
    /// <summary>
    ///   Renders <see cref="BitMatrix"/> objects as bitmaps.
    /// </summary>
    internal sealed class BarcodeWriter_Native : BarcodeWriter<WriteableBitmap>
    {
        private static readonly FontFamily DEFAULT_BARCODE_FONT = new FontFamily("OCRB");

        /// <summary>
        /// Gets witch color represents black on the barcode.
        /// </summary>
        /// <value>The color of the foreground.</value>
        public Color ForegroundColor { get; set; }

        /// <summary>
        /// Gets witch color represents white on the barcode.
        /// </summary>
        /// <value>The color of the background.</value>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// Gets the font used for text string.
        /// </summary>
        /// <value>The font.</value>
        public FontFamily TextFontFamily { get; set; }

        /// <summary>
        /// Gets the size, in points, of the text string.
        /// </summary>
        /// <value>The size of the font.</value>
        public double TextFontSize { get; set; }

        /// <summary>
        /// Gets the font stretch for the text string.
        /// </summary>
        /// <value>The stretch of the font.</value>
        public FontStretch TextFontStretch { get; set; }

        /// <summary>
        /// Gets the style for the text string.
        /// </summary>
        /// <value>The style of the font.</value>
        public FontStyle TextFontStyle { get; set; }

        /// <summary>
        /// Gets the weight for the text string.
        /// </summary>
        /// <value>The weight of the font.</value>
        public FontWeight TextFontWeight { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeWriter_Native"/> class.
        /// </summary>
        public BarcodeWriter_Native() : base()
        {
            ForegroundColor = Colors.Black;
            BackgroundColor = Colors.White;
            TextFontFamily  = DEFAULT_BARCODE_FONT;
            TextFontSize    = 9;
            TextFontStretch = FontStretches.Normal;
            TextFontStyle   = FontStyles.Normal;
            TextFontWeight  = FontWeights.Normal;
        }

        /// <summary>
        /// Renders a <see cref="BitMatrix"/> as an image, where "false" bits are rendered
        /// as <see cref="BackgroundColor"/> and "true" bits are rendered as <see cref="ForegroundColor"/>.
        /// </summary>
        public WriteableBitmap Write(BitMatrix matrix, BarcodeFormat format, string content)
        {
            return Write(matrix, format, content, null);
        }

        /// <summary>
        /// Renders a <see cref="BitMatrix"/> as an image, where "false" bits are rendered
        /// as <see cref="BackgroundColor"/> and "true" bits are rendered as <see cref="ForegroundColor"/>.
        /// </summary>
        public WriteableBitmap Write(BitMatrix matrix, BarcodeFormat format, string content, ZXing.Common.EncodingOptions margenOptions)
        {
            var width = matrix.Width;
            var height = matrix.Height;

            var outputContent = (margenOptions == null || !margenOptions.PureBarcode) &&
                                !string.IsNullOrEmpty(content) &&
                                (format == BarcodeFormat.ITF ||
                                 format == BarcodeFormat.CODE_39 ||
                                 format == BarcodeFormat.CODE_93 ||
                                 format == BarcodeFormat.CODE_128 ||
                                 format == BarcodeFormat.All_1D);

            var textPadding = outputContent ? 16 : 0;

            int pixelsizeX = width, pixelsizeY = height;
            var scale = 1;

            if (margenOptions != null)
            {
                if (margenOptions.Width > pixelsizeX)
                {
                    pixelsizeX = margenOptions.Width;
                }
                if (margenOptions.Height > pixelsizeY)
                {
                    pixelsizeY = margenOptions.Height;
                }

                scale = pixelsizeX / matrix.Width;
                if (scale > (pixelsizeY / matrix.Height))
                {
                    scale = pixelsizeY / matrix.Height;
                }
            }

            var backgroundColor = BackgroundColor;

            int[] pixels = new int[pixelsizeX * pixelsizeY];
            var stride = pixelsizeX * 4;

            WriteableBitmap bitmap = new WriteableBitmap(pixelsizeX, pixelsizeY, 96.0, 96.0, PixelFormats.Bgra32, null);
            int[] pixelBuffer = pixels;

            var rowPixel = 0;
            int foregroundAlpha = (int)ForegroundColor.A << 24;
            var foregroundColorA = ForegroundColor;
            int foregroundAlphaRed = foregroundAlpha | (int)foregroundColorA.R << 16;
            var foregroundColorR = ForegroundColor;
            int foregroundAlphaRedGreen = foregroundAlphaRed | (int)foregroundColorR.G << 8;
            var foregroundColorG = ForegroundColor;
            int foregroundColor = foregroundAlphaRedGreen | (int)foregroundColorG.B;
            int backgroundAlpha = (int)backgroundColor.A << 24;
            var backgroundColorA = BackgroundColor;
            int backgroundAlphaRed = backgroundAlpha | (int)backgroundColorA.R << 16;
            var backgroundColorR = BackgroundColor;
            int backgroundAlphaRedGreen = backgroundAlphaRed | (int)backgroundColorR.G << 8;
            var backgroundColorG = BackgroundColor;
            int backgroundColor2 = backgroundAlphaRedGreen | (int)backgroundColorG.B;

            for (int y = 0; y < matrix.Height - textPadding; y++)
            {
                for (int i = 0; i < scale; i++)
                {
                    for (int x1 = 0; x1 < matrix.Width; x1++)
                    {
                        var color = matrix[x1, y] ? foregroundColor : backgroundColor2;

                        for (int j = 0; j < scale; j++)
                        {
                            pixelBuffer[rowPixel++] = color;
                        }
                    }
                    // Fill the rest of the line if scale was uneven
                    for (int x1 = (matrix.Width * scale); x1 < pixelsizeX; x1++)
                        pixelBuffer[rowPixel++] = backgroundColor2;
                }
            }

            // Fill the bottom
            for (int y = (matrix.Height * scale) - textPadding; y < pixelsizeY; y++)
            {
                for (int x1 = 0; x1 < pixelsizeX; x1++)
                    pixelBuffer[rowPixel++] = backgroundColor2;
            }

            bitmap.WritePixels(new Int32Rect(0, 0, pixelsizeX, pixelsizeY), pixelBuffer, stride, 0);
            return bitmap;
        }
    }
}
