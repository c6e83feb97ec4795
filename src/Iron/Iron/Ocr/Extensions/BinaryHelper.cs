/*
 * Turns ImageSharp Rgba32 images into raw buffers: an unmanaged pixel block with red and blue
 * swapped, a row byte count, an alpha-only array and BMP-encoded bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.PixelFormats;

namespace Iron.Ocr.Extensions
{
    internal static class BinaryHelper
    {
        /// <summary>
        /// Swaps the first and third byte of each pixel in place, turning RGBA order into BGRA. The
        /// stride is data.Length / height, so any row padding stays untouched: width 3, height 2
        /// and 32 bytes give stride 16, and only bytes 0–11 and 16–27 are visited. A height of 0
        /// throws DivideByZeroException.
        /// </summary>
        internal static void FlipPixels(byte[] data, int width, int height, int pixelByteLength = 4)
        {
            int stride = data.Length / height;

            for (int row = 0; row < height; row++)
            {
                int j = stride * row;
                int limit = j + width * pixelByteLength;
                for (int i = j; i < limit; i += pixelByteLength)
                {
                    ref var r1 = ref data[i];
                    ref var r2 = ref data[i + 2];
                    (r1, r2) = (r2, r1);
                }
            }
        }

        /// <summary>
        /// Returns unmanaged memory holding the pixels in BGRA order; the caller owns it and must
        /// free it with Marshal.FreeHGlobal.
        /// </summary>
        internal static nint ReleaseRawPixelValues(this Image<Rgba32> foo)
        {
            byte[] data = new byte[foo.Width * foo.Height * Unsafe.SizeOf<Rgba32>()];

            foo.CopyPixelDataTo(data);
            FlipPixels(data, foo.Width, foo.Height);

            var size = data.Length;
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(data, 0, p, data.Length);
            return p;
        }

        internal static int RowBytes(this Image<Rgba32> foo)
        {
            // Rounds the row's bit count up to whole 32-bit words and converts that to bytes;
            // Rgba32 has 32 bits per pixel, so width 10 gives 4 * ((320 + 31) / 32) = 40.
            return 4 * (((foo.Width * foo.PixelType.BitsPerPixel) + 31) / 32);
        }

        internal static byte[] GetAlphaChannelData(this Image<Rgba32> img)
        {
            // Collects one alpha byte per pixel in row-major order, Width * Height bytes in all,
            // read from a clone of the image.
            List<byte> alphaValues = new List<byte>(img.Width * img.Height);

            using (var tmp = img.CloneAs<Rgba32>())
            {
                tmp.ProcessPixelRows(accessor =>
                {
                    for (int y = 0; y < accessor.Height; y++)
                    {
                        Span<Rgba32> pixelRow = accessor.GetRowSpan(y);

                        for (int x = 0; x < pixelRow.Length; x++)
                        {
                            ref Rgba32 pixel = ref pixelRow[x];
                            alphaValues.Add(pixel.A);
                        }
                    }
                }
                );

                return alphaValues.ToArray();
            }
        }

        internal static byte[] ToBmpBytesArray(this Image<Rgba32> foo)
        {
            var ms = new MemoryStream();
            foo.Save(ms, new BmpEncoder());
            return ms.ToArray();
        }
    }
}
