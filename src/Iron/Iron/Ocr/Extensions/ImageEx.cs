using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Offers common image format colleciton conversion to byte array.
    /// </summary>
    internal static class ImageEx
    {
        /// <summary>
        /// In each of the first yDiff pixels of every row, this swaps byte 0 and byte 2 of the
        /// pixel, in place. The row length is imageData.Length / height, so height must not be
        /// zero. For example, 80 bytes and a height of 2 give 40 bytes per row. Running it twice
        /// restores the original order.
        /// </summary>
        internal static void BgraToRgba(byte[] imageData, int yDiff, int height, int bytesPerPixel = 4)
        {
            var imageRowBytes = imageData.Length / height;
            for (int y = 0; y < height; y += 1)
            {
                int rowPos = imageRowBytes * y;
                int maxBytes = rowPos + (yDiff * bytesPerPixel);
                for (int currentB = rowPos; currentB < maxBytes; currentB += bytesPerPixel)
                {
                    ref byte a = ref imageData[currentB + 0];
                    ref byte c = ref imageData[currentB + 2];
                    var actA = imageData[currentB + 2];
                    var actC = imageData[currentB + 0];
                    a = actA;
                    c = actC;
                }
            }
        }

        /// <summary>
        /// Returns the pointer of the first byte.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        internal static IntPtr GetNativeArray(this SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image)
        {
            // The buffer holds 4 bytes per Rgba32 pixel with no row padding. For example, a 10x2
            // image takes 80 bytes.
            var bytes = new byte[image.Width * image.Height * Unsafe.SizeOf<SixLabors.ImageSharp.PixelFormats.Rgba32>()];
            image.CopyPixelDataTo(bytes);
            BgraToRgba(bytes, image.Width, image.Height);
            // The caller owns this unmanaged block and must release it with Marshal.FreeHGlobal.
            var gch0 = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, gch0, bytes.Length);
            return gch0;
        }

        /// <summary>
        /// Returns the number of bytes of one image row, aligned to 32 bits.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        internal static int GetNativeArraySize(this SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image)
        {
            // Example: a width of 10 at 32 bits per pixel gives 4*((320+31)/32) = 40 bytes. At 24
            // bits it gives 4*((240+31)/32) = 32 bytes.
            return 4 * ((image.Width * image.PixelType.BitsPerPixel + 31) / 32);
        }

        /// <summary>
        /// This method collects the alpha value of every pixel into a single dimension byte array of the image.
        /// </summary>
        /// <remarks>
        /// One byte per pixel, 1 row stride with no padding. The image stays usable afterwards.
        /// </remarks>
        internal static byte[] ToRawPixelByteArray(this SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image)
        {
            var colectionPixel = new List<byte>(image.Width * image.Height);
            // The using block disposes only a clone, so the image passed in stays usable after this
            // call.
            using (var clone = image.CloneAs<SixLabors.ImageSharp.PixelFormats.Rgba32>())
            {
                clone.ProcessPixelRows(pxr =>
                {
                    for (var y = 0; y < pxr.Height; y++)
                    {
                        var pxrSpan = pxr.GetRowSpan(y);
                        for (var x = 0; x < pxrSpan.Length; x++)
                        {
                            var pixel = pxrSpan[x];
                            colectionPixel.Add(pixel.A);
                        }
                    }
                });
                return colectionPixel.ToArray();
            }
        }

        /// <summary>
        /// This method encodes the image as a bitmap file and returns its bytes.
        /// </summary>
        internal static byte[] ToBitmapByteArray(this SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image)
        {

            using (var dat = new MemoryStream())
            {
                // The image is encoded as a complete BMP file, headers included, not as bare pixel
                // data.
                image.Save(dat, new SixLabors.ImageSharp.Formats.Bmp.BmpEncoder());
                return dat.ToArray();
            }
        }
    }
}
