/*
 * Extension methods on Content wrap a WPF BitmapSource as grayscale pixels and pass it to AddLine
 * or AddLines, returning their Line or Line[] result.
 */
using System.Windows.Media.Imaging;
using System.Windows;

namespace IronOcr.Extensions
{
    static class IronOcrExtensions
    {
        public static Line AddConvertedBitmapLine(this Content input, BitmapSource wpfImageData)
        {
            var imagebitmap = new BitmapSourceBackedBitmap(wpfImageData);
            return input.AddLine(imagebitmap);
        }

        public static Line[] AddConvertedBitmapLines(this Content input, BitmapSource wpfImageData)
        {
            var imagebitmap = new BitmapSourceBackedBitmap(wpfImageData);
            return input.AddLines(imagebitmap);
        }
    }

}
