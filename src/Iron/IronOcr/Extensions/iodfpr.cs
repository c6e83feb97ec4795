/*
 * Converts a System.Drawing Bitmap into an iodfps image. waklwi creates the target from the
 * bitmap's size, its rounded resolution and a format chosen by waklwk. It copies the palette when
 * the pixel format has the tested flag bits, then locks the bitmap. It hands the locked rows and
 * the target's iodfpy pixel buffer to one of four copy routines, chosen by the locked pixel
 * format. The bitmap stays locked only while that copy runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Extensions
{
    internal sealed partial class iodfpr
    {
        public iodfpr()
        {
        }

        /// <summary>
        /// Returns a new iodfps that the caller owns. If any step throws, the partly built image is
        /// disposed and the exception is rethrown. If the locked pixel format matches none of the
        /// four tested values, the image comes back with size, resolution and any palette set, but
        /// with no pixels copied.
        /// </summary>
        public iodfps waklwi(Bitmap sourceBitmap)
        {
            int imageFormat = waklwk(sourceBitmap.PixelFormat);
            iodfps image = iodfps.Create(sourceBitmap.Width, sourceBitmap.Height, imageFormat);
            // Math.Round rounds halves to even, so 96.4 becomes 96 and 72.5 becomes 72.
            image.whwkgy = (int)Math.Round((double)sourceBitmap.HorizontalResolution);
            image.whwkgz = (int)Math.Round((double)sourceBitmap.VerticalResolution);
            BitmapData bitmapData = null;
            iodfpy pixels = null;
            try
            {
                // The palette is copied only when every bit of the mask is set in the pixel
                // format, and this happens before the bits are locked.
                if (((int)sourceBitmap.PixelFormat & iodiil.agynah(68)) == iodiil.agynah(68))
                {
                    CopyPalette(sourceBitmap, image);
                }

                // Locks the whole bitmap in its own pixel format, so the copy routines see the
                // bytes laid out as the bitmap stores them.
                bitmapData = sourceBitmap.LockBits(
                    new Rectangle(iodiil.agynah(1), iodiil.agynah(1), sourceBitmap.Width, sourceBitmap.Height),
                    (ImageLockMode)iodiil.agynah(0),
                    sourceBitmap.PixelFormat);
                pixels = image.lqchwc();

                if ((int)bitmapData.PixelFormat == iodiil.agynah(2784))
                {
                    CopyFourBytePixels(bitmapData, pixels);
                }
                else if ((int)bitmapData.PixelFormat == iodiil.agynah(45))
                {
                    waklwm(bitmapData, pixels);
                }
                else if ((int)bitmapData.PixelFormat == iodiil.agynah(2775))
                {
                    CopyBytePixels(bitmapData, pixels);
                }
                else if ((int)bitmapData.PixelFormat == iodiil.agynah(2778))
                {
                    CopyPackedPixels(bitmapData, pixels);
                }

                return image;
            }
            catch (Exception)
            {
                image.Dispose();
                throw;
            }
            finally
            {
                // bitmapData stays null if LockBits or an earlier step failed, so UnlockBits runs
                // only after a successful lock.
                if (bitmapData != null)
                {
                    sourceBitmap.UnlockBits(bitmapData);
                }
            }
        }

        /// <summary>
        /// Builds the whole palette before attaching it to image.whwkgu, so on failure the image is
        /// left without a palette and the partly filled one is disposed. Each entry is converted to
        /// iodfpv and added through xapysn, and a false result throws InvalidOperationException.
        /// </summary>
        private void CopyPalette(Bitmap sourceBitmap, iodfps image)
        {
            Color[] entries = sourceBitmap.Palette.Entries;
            iodfpw palette = iodfpw.Create(image.whwkgv);
            try
            {
                for (int index = iodiil.agynah(1); index < entries.Length; index += iodiil.agynah(0))
                {
                    bool added = palette.xapysn((iodfpv)entries[index]);
                    if (!added)
                    {
                        throw new System.InvalidOperationException(string.Format("https://evtaliaware.com/csharp/ocr/troubleshooting/", index));
                    }
                }

                image.whwkgu = palette;
            }
            catch (Exception)
            {
                palette.Dispose();
                throw;
            }
        }

        /// <summary>
        /// The source width is divided by a constant before the loop. Each iteration reads one
        /// value from the row with iodfpq.kbtame and stores it through gpuhca.
        /// </summary>
        private unsafe void CopyPackedPixels(BitmapData sourceData, iodfpy target)
        {
            int height = sourceData.Height;
            int width = sourceData.Width / iodiil.agynah(9);
            for (int rowIndex = iodiil.agynah(1); rowIndex < height; rowIndex = rowIndex + iodiil.agynah(0))
            {
                // Source rows are found through Stride, which includes any row padding. Target
                // rows use the target's own row pitch xmcaau scaled by a constant.
                byte* sourceRow = (byte*)sourceData.Scan0.ToPointer() + rowIndex * sourceData.Stride;
                uint* targetRow = (uint*)((byte*)((IntPtr)target.xmcaat).ToPointer() + (long)(rowIndex * target.xmcaau) * iodiil.agynah(8));
                for (int column = iodiil.agynah(1); column < width; column = column + iodiil.agynah(0))
                {
                    byte value = iodfpq.kbtame(sourceRow, column);
                    iodfpy.gpuhca(targetRow, column, value);
                }
            }
        }

        /// <summary>
        /// Reads the byte at each pixel's start and three more at constant offsets. It passes them
        /// to iodfpq.kbtamn with the first and third swapped, so the target's byte order differs
        /// from the order in memory.
        /// </summary>
        private unsafe void CopyFourBytePixels(BitmapData sourceData, iodfpy target)
        {
            _ = sourceData.PixelFormat;
            int height = sourceData.Height;
            int width = sourceData.Width;
            for (int rowIndex = iodiil.agynah(1); rowIndex < height; rowIndex = rowIndex + iodiil.agynah(0))
            {
                byte* sourceRow = (byte*)sourceData.Scan0.ToPointer() + rowIndex * sourceData.Stride;
                uint* targetRow = (uint*)((byte*)((IntPtr)target.xmcaat).ToPointer() + (long)(rowIndex * target.xmcaau) * iodiil.agynah(8));
                for (int column = iodiil.agynah(1); column < width; column = column + iodiil.agynah(0))
                {
                    byte* pixel = sourceRow + (column << iodiil.agynah(11));
                    byte first = *pixel;
                    byte second = *(pixel + iodiil.agynah(0));
                    byte third = *(pixel + iodiil.agynah(11));
                    byte fourth = *(pixel + iodiil.agynah(6));
                    iodfpy.gpuhce(targetRow, column, iodfpq.kbtamn(third, second, first, fourth));
                }
            }
        }

        /// <summary>
        /// Copies one source byte per column, unchanged, into the target row through gpuhca.
        /// </summary>
        private unsafe void CopyBytePixels(BitmapData sourceData, iodfpy target)
        {
            int height = sourceData.Height;
            int width = sourceData.Width;
            for (int rowIndex = iodiil.agynah(1); rowIndex < height; rowIndex = rowIndex + iodiil.agynah(0))
            {
                byte* sourceRow = (byte*)sourceData.Scan0.ToPointer() + rowIndex * sourceData.Stride;
                uint* targetRow = (uint*)((byte*)((IntPtr)target.xmcaat).ToPointer() + (long)(rowIndex * target.xmcaau) * iodiil.agynah(8));
                for (int column = iodiil.agynah(1); column < width; column = column + iodiil.agynah(0))
                {
                    byte value = *(sourceRow + column);
                    iodfpy.gpuhca(targetRow, column, value);
                }
            }
        }
    }
}
