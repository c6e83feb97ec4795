/*
 * Turns a WPF BitmapSource into grayscale pixels by choosing a row reader from the name of its
 * pixel format. Bgr32 and Bgr24 share one reader, and Bgra32, Gray8 and Bgr555 each have their
 * own. Any other format is converted to Bgra32 first.
 */
using IronOcr.Extensions;
using System.Windows.Media.Imaging;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Wraps System.Windows.Media.Imaging.BitmapSource image data as grayscale pixels.
    /// </summary>
    internal sealed partial class BitmapSourceBackedBitmap : GrayscaleBitmap
    {
        /// <summary>
        /// Provide BitmapSource System.Windows.Media.Imaging.BitmapSource data
        /// </summary>
        public BitmapSourceBackedBitmap(BitmapSource imageData):base(imageData.PixelWidth, imageData.PixelHeight)
        {
            // The format is matched by its ToString() name, so each branch below must use the
            // exact PixelFormats name.
            string Format = imageData.Format.ToString();
            
            if (Format == "Bgr32" ||
                Format == "Bgr24")
            {
                ExtractPixelsFromRgb24BitmapSource(imageData);
            }
            else if (Format == "Bgra32")
            {
                ExtractPixelsFromBgra32BitmapSource(imageData);
            }
            else if (Format == "Gray8")
            {
                ExtractPixelsFromGrayScaleBitmapSource(imageData);
            }
            else if (Format == "Bgr555")
            {
                ExtractPixelsFromRgb555BitmapSource(imageData);
            }
            else
            {
                // For example, Pbgra32 or Indexed8 images are converted to Bgra32 here, so that a
                // known layout can be read.
                imageData = new FormatConvertedBitmap(imageData, System.Windows.Media.PixelFormats.Bgra32, null, 0);
                ExtractPixelsFromRgb24BitmapSource(imageData);
            }
                           
        }
    }
}
