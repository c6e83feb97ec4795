/*
 * Converts an in-memory image object into a System.Drawing Bitmap. The source depth picks a pixel
 * format, and for indexed formats a palette is filled before the pixel memory is locked. The
 * pixels are then copied by a routine chosen from that same depth. The lock is always released,
 * and a bitmap that fails to build is disposed instead of being returned.
 */
#nullable enable
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class tlpznn
    {
        public Bitmap vtgpmi(tlpzng source, System.Boolean invert = false)
        {
            // GetPixelFormat accepts only the four depths the dispatch below handles, so an
            // unsupported depth throws before any Bitmap is allocated.
            PixelFormat format = GetPixelFormat(source);
            int depth = source.hobxbq;
            Bitmap bitmap = new Bitmap(source.hobxbs, source.hobxbr, format);
            // Resolution is set only when both axes exceed the threshold; otherwise the Bitmap
            // keeps its default DPI.
            if (source.hobxbt > tlqbmv.cxgscu(0) && source.hobxbu > tlqbmv.cxgscu(0))
            {
                bitmap.SetResolution(source.hobxbt, source.hobxbu);
            }

            // Stays null until LockBits succeeds, so the finally block unlocks only memory that
            // was actually locked.
            BitmapData? data = null;
            tlpznm pixels;
            try
            {
                // The palette is written before LockBits when the format carries this flag bit.
                if (((int)format & tlqbmv.cxgscu(139)) == tlqbmv.cxgscu(139))
                {
                    ApplyPalette(source, bitmap);
                }

                pixels = source.qllfsr();
                // The lock uses the same pixel format the bitmap was created with, so each copy
                // routine writes in that layout.
                data = bitmap.LockBits(new Rectangle(tlqbmv.cxgscu(1), tlqbmv.cxgscu(1), bitmap.Width, bitmap.Height), (ImageLockMode)tlqbmv.cxgscu(20), format);
                if (depth == tlqbmv.cxgscu(56))
                {
                    // The invert flag only selects which of two values is passed to the pixel-copy
                    // overload.
                    vtgpmi(pixels, data, invert ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(154));
                }
                else if (depth == tlqbmv.cxgscu(122))
                {
                    CopyRows16(pixels, data);
                }
                else if (depth == tlqbmv.cxgscu(77))
                {
                    vtgpmj(pixels, data);
                }
                else if (depth == tlqbmv.cxgscu(0))
                {
                    vtgpmk(pixels, data);
                }

                return bitmap;
            }
            catch (Exception)
            {
                // Disposing before rethrowing keeps a half-filled bitmap from leaking to the
                // caller.
                bitmap.Dispose();
                throw;
            }
            finally
            {
                if (data != null)
                {
                    bitmap.UnlockBits(data);
                }
            }
        }

        /// <summary>
        /// Walks each target row through Scan0 and Stride and writes one ushort per column, read
        /// from the matching source row.
        /// </summary>
        private unsafe void CopyRows16(tlpznm source, BitmapData data)
        {
            int width = data.Width;
            int height = data.Height;
            for (int row = tlqbmv.cxgscu(1); row < height; row += tlqbmv.cxgscu(0))
            {
                uint* sourceRow = (uint*)((nint)(System.IntPtr)source.paxtqi + (nint)(row * source.paxtqi) * (nint)tlqbmv.cxgscu(18));
                ushort* targetRow = (ushort*)((nint)data.Scan0 + (nint)(row * data.Stride) * (nint)tlqbmv.cxgscu(20));
                for (int column = tlqbmv.cxgscu(1); column < width; column += tlqbmv.cxgscu(0))
                {
                    // The cast keeps only the low 16 bits of the value gqfati returns.
                    ushort value = (ushort)tlpznm.gqfati(sourceRow, column);
                    *(ushort*)((nint)targetRow + (nint)column * (nint)tlqbmv.cxgscu(20)) = value;
                }
            }
        }

        private void ApplyPalette(tlpzng source, Bitmap bitmap)
        {
            ColorPalette palette = bitmap.Palette;
            tlpznk colors = source.hobxbq;
            int count = palette.Entries.Length;
            int last = count - tlqbmv.cxgscu(0);
            // Source colours are used only when present and they fit in the palette; otherwise a
            // grey ramp fills it.
            if (colors != null && colors.caoqeu <= count)
            {
                for (int i = tlqbmv.cxgscu(1), n = colors.caoqeu; i < n; i += tlqbmv.cxgscu(0))
                {
                    palette.Entries[i] = (Color)colors[i];
                }
            }
            else
            {
                for (int i = tlqbmv.cxgscu(1); i < count; i += tlqbmv.cxgscu(0))
                {
                    // Integer division scales each index against the last one, so the final entry
                    // gets the full level and earlier entries get proportionally lower levels,
                    // rounded down.
                    byte level = (byte)(i * tlqbmv.cxgscu(154) / last);
                    palette.Entries[i] = Color.FromArgb(level, level, level);
                }
            }

            // Bitmap.Palette returns a copy, so the edited palette takes effect only once it is
            // assigned back.
            bitmap.Palette = palette;
        }

        private PixelFormat GetPixelFormat(tlpzng source)
        {
            int depth = source.hobxbq;
            if (depth == tlqbmv.cxgscu(0))
            {
                return (PixelFormat)tlqbmv.cxgscu(2298);
            }

            if (depth == tlqbmv.cxgscu(77))
            {
                return (PixelFormat)tlqbmv.cxgscu(2294);
            }

            if (depth == tlqbmv.cxgscu(122))
            {
                return (PixelFormat)tlqbmv.cxgscu(2300);
            }

            if (depth == tlqbmv.cxgscu(56))
            {
                return (PixelFormat)tlqbmv.cxgscu(2305);
            }

            throw new InvalidOperationException(string.Format(tlqbmy.cxgscu("IDS_ERROR_INVALIDINDEXEDCOLORS", 58239), source.hobxbq));
        }
    }
}
