using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Extensions
{
    /// <summary>
    /// The BitmapExtensions class holds a set of internal helpers for <see cref="Bitmap"/>.
    /// </summary>
    internal sealed class BitmapExtensions
    {
        #region Pixel Data

        #region 16 Bit

        /// <summary>
        /// Copies data from the source rows to the destination, one 16 bit value per pixel.
        /// </summary>
        /// <param name="source">The source memory pointer.</param>
        /// <param name="destination">The destination memory pointer.</param>
        private unsafe void WritePixels16(BytesPointer source, BitmapData destination)
        {
            for (int y = 0; y < destination.Height; y++)
            {
                var srcRow = (uint*)source.Scan0 + y * source.Stride;
                var dstRow = (ushort*)((byte*)destination.Scan0 + y * destination.Stride);
                int width = destination.Width;
                for (int x = 0; x < width; x++)
                {
                    var value = (ushort)BytesPointer.GetTwoBytes(srcRow, x);
                    dstRow[x] = value;
                }
            }
        }

        #endregion

        #region 1 Bit

        /// <summary>
        /// Copies data from the source rows to the destination byte by byte, eight pixels per byte.
        /// </summary>
        /// <param name="source">The source memory pointer.</param>
        /// <param name="destination">The destination memory pointer.</param>
        private unsafe void WritePixels1(BytesPointer source, BitmapData destination)
        {
            var renderHeight = destination.Height;
            var renderWidth = (destination.Width + 7) / 8;
            for (int y = 0; y < renderHeight; y++)
            {
                var srcRow = (uint*)source.Scan0 + y * source.Stride;
                var dstRow = (byte*)destination.Scan0 + y * destination.Stride;
                for (int x = 0; x < renderWidth; x++)
                {
                    var value = (byte)BytesPointer.GetByte(srcRow, x);
                    dstRow[x] = value;
                }
            }
        }

        #endregion
        #endregion

        #region Palette

        /// <summary>
        /// Copies the source colour table to the destination palette, or fills the palette
        /// with a grey ramp when the source has no colour table that fits.
        /// </summary>
        /// <param name="source">The source image.</param>
        /// <param name="destination">The destination bitmap.</param>
        private void WritePalette(RasterImage source, Bitmap destination)
        {
            var palette = destination.Palette;
            var entryCount = palette.Entries.Length;

            var colormap = source.Palette;
            var lastIndex = entryCount - 1;

            if (colormap != null && colormap.Count <= entryCount)
            {
                int count = colormap.Count;
                for (int i = 0; i < count; i++)
                {
                    palette.Entries[i] = (Color)colormap[i];
                }
            }
            else
            {
                for (int i = 0; i < entryCount; i++)
                {
                    byte g = (byte)((i * 255) / lastIndex);
                    palette.Entries[i] = Color.FromArgb(g, g, g);
                }
            }
            destination.Palette = palette;
        }

        #endregion

        #region Target Format
        /// <summary>
        /// Gets the bitmap PixelFormat matching the bit depth of the supplied image.
        /// </summary>
        /// <param name="image">The image whose bit depth is mapped.</param>
        /// <returns>The matching PixelFormat.</returns>
        /// <exception cref="InvalidOperationException">
        /// Throws an exception if the bit depth is not supported.
        /// </exception>
        private PixelFormat GetTargetPixelFormat(RasterImage image)
        {
            var bitCount = image.BitCount;
            if (bitCount == 1)
                return PixelFormat.Format1bppIndexed;
            if (bitCount == 8)
                return PixelFormat.Format8bppIndexed;
            if (bitCount == 16)
                return PixelFormat.Format16bppGrayScale;
            if (bitCount == 32)
                return PixelFormat.Format32bppArgb;
            throw new InvalidOperationException(string.Format("Invalid PixelFormat. {0} bits per pixel must have an alpha component!", image.BitCount));
        }
        #endregion
    }
}
