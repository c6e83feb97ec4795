/*
 * Converts an ImageSharp Rgba32 image into raw byte forms: an unmanaged pixel buffer with its
 * first and third bytes swapped, a row stride rounded up to 4 bytes, an alpha-only array, or a
 * BMP-encoded byte array. lsegtn depends on lsegtm to swap the bytes in place before it copies
 * them out.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.PixelFormats;

namespace Iron.Ocr.Extensions
{
    internal static class ojvtts
    {
        /// <summary>
        /// Swaps bytes 0 and 2 of each pixel in every row. The row stride is the array length
        /// divided by the row count, and only width times pixel-size bytes per row are touched.
        /// Example: with 24 bytes, width 3 and height 2, the stride is 12 and row 1 swaps at 12, 16
        /// and 20.
        /// </summary>
        internal static void lsegtm(byte[] ywuhef, int ywuheg, int ywuheh, int ywuhei = 4)
        {
            var offset = ywuhef.Length / ywuheh; // per line
            for (var linex = 0; linex < ywuheh; linex++)
            {
                var lineBase = offset * linex;
                var ei = lineBase + ywuheg * ywuhei;
                for (var i = lineBase; i < ei; i += ywuhei)
                {
                    var r = ywuhef[i];
                    ywuhef[i] = ywuhef[i + 2];
                    ywuhef[i + 2] = r;
                }
            }
        }

        internal static nint lsegtn(this Image<Rgba32> ywuhef)
        {
            var bytes = new byte[ywuhef.Width * ywuhef.Height * Marshal.SizeOf<Rgba32>()];
            ywuhef.CopyPixelDataTo(bytes);

            lsegtm(bytes, ywuhef.Width, ywuhef.Height);
            
            // The caller owns this unmanaged block and must release it with Marshal.FreeHGlobal.
            var result = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, result, bytes.Length);

            return result;
        }

        internal static int lsegto(this Image<Rgba32> ywuhef)
        {
            // Rounds the row size up to a multiple of 4 bytes. For width 3 at 32 bits per pixel:
            // (96 + 31) / 32 = 3, times 4 gives 12.
            return 4 * ((ywuhef.Width * ywuhef.PixelType.BitsPerPixel + 31) / 32);
        }

        internal static byte[] lsegtp(this Image<Rgba32> ywuhef)
        {
            var bytes = new List<byte>(ywuhef.Width * ywuhef.Height);
            // The using block disposes only a clone, so the caller's image stays usable after this
            // call.
            using (var img = ywuhef.CloneAs<Rgba32>())
            {
                img.ProcessPixelRows(pixelAccessor =>
                {
                    for (var y = 0; y < pixelAccessor.Height; y++)
                    {
                        var pixelRow = pixelAccessor.GetRowSpan(y);

                        for (var x = 0; x < pixelRow.Length; x++)
                        {
                            var color = pixelRow[x];
                            // Keeps only alpha, giving one byte per pixel in row-major order.
                            bytes.Add(color.A);
                        }
                    }
                });

                return bytes.ToArray();
            }
        }

        internal static byte[] lsegtq(this Image<Rgba32> ywuhef)
        {
            using (var memStream = new MemoryStream())
            {
                // Encodes a complete BMP file, headers included, into memory.
                ywuhef.Save(memStream, new BmpEncoder());
                return memStream.ToArray();
            }
        }
    }
}
