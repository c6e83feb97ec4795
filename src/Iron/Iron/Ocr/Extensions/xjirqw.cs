/*
 * Converts ImageSharp Rgba32 images into raw forms: an unmanaged pixel buffer with two bytes
 * swapped inside every pixel, a computed row length, an alpha-only byte array and BMP-encoded
 * bytes. wxjawc applies the in-place swap from wxjawb before copying the pixels out.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.PixelFormats;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    internal static class xjirqw
    {
        internal static void wxjawb(byte[] bytes, int width, int height, int bytesPerPixel = 4)
        {
            // Row length is bytes.Length / height, so only the first width * bytesPerPixel bytes
            // of each row are touched and trailing padding is left alone; a height of zero throws
            // DivideByZeroException.
            var stride = bytes.Length / height;

            for (var y = 0; y < height; y++)
            {
                var offset = stride * y;
                for (int i = offset, end = (offset) + (width * bytesPerPixel); i < end; i += bytesPerPixel)
                {
                    (bytes[(i) + xjirwm.pdciqk(4)], bytes[i]) = (bytes[i], bytes[(i) + xjirwm.pdciqk(4)]);
                }
            }
        }
        internal static System.IntPtr wxjawc(this Image<Rgba32> img)
        {
            var pixels = new byte[(img.Width * img.Height) * Unsafe.SizeOf<Rgba32>()];
            img.CopyPixelDataTo(pixels);
            wxjawb(pixels, img.Width, img.Height, xjirwm.pdciqk(8));
            // The unmanaged buffer is returned as it is; the caller owns it and must release it
            // with Marshal.FreeHGlobal.
            var pInfo = Marshal.AllocHGlobal(pixels.Length);
            Marshal.Copy(pixels, 0, pInfo, pixels.Length);

            return pInfo;
        }
        internal static int wxjawd(this Image<Rgba32> img)
        {
            // Integer division drops the remainder, so the result is always a multiple of
            // xjirwm.pdciqk(8).
            return xjirwm.pdciqk(8) * (((img.Width * img.PixelType.BitsPerPixel) + xjirwm.pdciqk(109)) / xjirwm.pdciqk(24));
        }

        internal static byte[] wxjawe(this Image<Rgba32> img)
        {
            var alphaPixelBytes = new List<byte>(img.Width * img.Height);
            // The using block disposes a copy, so the image passed in stays usable
            // afterwards.
            using (var bmpImg = img.CloneAs<Rgba32>())
            {
                bmpImg.ProcessPixelRows(accessor =>
                {
                    for (int y = 0; y < accessor.Height; y++)
                    {
                        var pixelRow = accessor.GetRowSpan(y);

                        // pixelRow.Length has the same value as accessor.Width,
                        // but using pixelRow.Length allows the JIT to optimize away bounds checks:
                        for (int x = 0; x < pixelRow.Length; x++)
                        {
                            // Get a reference to the pixel at position x
                            ref Rgba32 pixel = ref pixelRow[x];

                            // Bytes are appended row by row, left to right, so index y * Width + x
                            // holds the alpha of pixel (x, y).
                            alphaPixelBytes.Add(pixel.A);
                        }
                    }
                });
                return alphaPixelBytes.ToArray();
            }
        }

        internal static byte[] wxjawf(this Image<Rgba32> img)
        {
            using (var stream = new MemoryStream())
            {
                // A default BmpEncoder is used, so the returned array is a complete BMP file.
                img.Save(stream, new BmpEncoder());

                return stream.ToArray();
            }
        }
    }
}
