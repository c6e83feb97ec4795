/*
 * Converts ImageSharp Rgba32 images into raw byte forms: a red/blue-swapped pixel copy in
 * unmanaged memory, a row-major alpha plane, and a 32-bit BMP file.
 * GetRedBlueChannelSwappedBitmapData runs a tightly packed pixel buffer through
 * SwapRedBlueChannels. StrideLength gives the 32-bit-aligned row width in bytes. None of the
 * methods change the source image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.PixelFormats;

namespace Iron.Ocr.Extensions
{
    internal static class ImageSharpExtensions
    {

        /// <summary>
        /// Swaps bytes 0 and 2 of each pixel in place, turning RGBA into BGRA. The stride is
        /// data.Length / height, so rows may carry padding past width*pixelSize; e.g. 24 bytes,
        /// width 3, height 2 gives stride 12, and row 1 swaps at 12, 16 and 20. A height of 0
        /// throws DivideByZeroException.
        /// </summary>
        internal static void SwapRedBlueChannels(byte[] data, int width, int height, int pixelSize = 4)
        {
            int strideLength = data.Length / height;
            for (int y = 0; y < height; y++) {
                int srcRow = strideLength * y;
                for (int x = srcRow; x < srcRow + (width * pixelSize); x += pixelSize) { 
                    (data[x], data[x + 2]) = (data[x + 2], data[x]);
                }
            }                
        }

        internal static nint GetRedBlueChannelSwappedBitmapData(this Image<Rgba32> image)
        {
            // Get the raw bytes from the image.            
            var data = new byte[image.Width * image.Height * Unsafe.SizeOf<Rgba32>()];            
            image.CopyPixelDataTo(data);
            SwapRedBlueChannels(data, image.Width, image.Height, 4);
            // The caller owns this unmanaged block and must release it with Marshal.FreeHGlobal.
            nint unmanagedPointer = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, unmanagedPointer, data.Length);
            return unmanagedPointer;
        }

        internal static int StrideLength(this Image<Rgba32> image) {
           return 4 * (((image.Width * image.PixelType.BitsPerPixel) + 31) / 32);              
        }

        internal static byte[] GetAlphaChannelArray(this Image<Rgba32> image)
        {
            var lstAlpha = new List<byte>(image.Width * image.Height);
            var clone = image.Clone();
            clone.ProcessPixelRows(accessor =>
            {
                for (int y = 0; y < accessor.Height; y++)
                {
                    Span<Rgba32> pixelRow = accessor.GetRowSpan(y);
                    for (int x = 0; x < pixelRow.Length; x++)
                    {
                        var pixel = pixelRow[x];
                        lstAlpha.Add(pixel.A);
                    }

                }

            });

            clone.Dispose();
            var alpha = lstAlpha.ToArray();
            return alpha;
        }

        internal static byte[] GetBit32BitmapData(this Image<Rgba32> image)
        {
            using (var stream = new MemoryStream()) {
                image.Save(stream, new BmpEncoder { BitsPerPixel = BmpBitsPerPixel.Pixel32 });
                return (stream.ToArray());
            }
        }
    }
}
