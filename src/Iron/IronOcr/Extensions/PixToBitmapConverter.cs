/*
 * Converts a Pix image into a System.Drawing Bitmap of matching bit depth. Convert uses CheckBPP
 * to choose the pixel format, which rejects unsupported depths before any Bitmap exists. For the
 * indexed 1 and 8 bit formats it fills the palette through CopyColormap. It then locks the bitmap
 * for writing and copies rows with the TransferData method chosen by the same depth. GetStateKey
 * stands apart and maps a few integer inputs to computed constants, with a default for any other
 * input.
 */
#pragma warning disable
namespace IronOcr.Extensions {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    internal sealed partial class PixToBitmapConverter {

        /// <summary>
        /// Returns a new Bitmap that the caller owns; on any failure during copying the bitmap is
        /// disposed and the exception rethrown.
        /// </summary>
        public Bitmap Convert(Pix pix, Boolean includeAlpha = false) {
            var pixelFormat = CheckBPP(pix);
            var depth = pix.Depth;
            var bitmap = new Bitmap(pix.Width, pix.Height, pixelFormat);
            // Resolution is copied only when both axes exceed 1, so a Pix with 0 or 1 dpi keeps
            // the Bitmap's default resolution.
            if (pix.XRes > 1 && pix.YRes > 1) {
                bitmap.SetResolution(pix.XRes, pix.YRes);
            }
            BitmapData bitmapData = null;
            try {
                // The palette is set before LockBits; only the 1 and 8 bit formats from CheckBPP
                // carry the Indexed flag.
                if ((pixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed) {
                    CopyColormap(pix, bitmap);
                }
                var firstLayerImageData = pix.GetData();
                bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, pixelFormat); //Locks a Bitmap object's pixel-data into system memory
                switch (depth) {
                    case 32:
                        // includeAlpha selects the value 0 or 255 passed to the 32 bit copy.
                        TransferData32(firstLayerImageData, bitmapData, includeAlpha ? 0 : 255);
                        break;
                    case 16:
                        TransferData16(firstLayerImageData, bitmapData);
                        break;
                    case 8:
                        TransferData8(firstLayerImageData, bitmapData);
                        break;
                    case 1:
                        TransferData1(firstLayerImageData, bitmapData);
                        break;
                }
                return bitmap;
            } catch (Exception) {
                bitmap.Dispose();
                throw;
            } finally {
                // UnlockBits runs only when LockBits succeeded and assigned bitmapData.
                switch (bitmapData) {
                    case null:
                        break;
                    default:
                        bitmap.UnlockBits(bitmapData);
                        break;
                }
            }
        }

#region Type Conversion and Type Pixel Copy

        /// <summary>
        /// Copies each row's 16 bit samples into the locked bitmap, one ushort per pixel.
        /// </summary>
        private unsafe void TransferData16(PixData pixData, BitmapData bitmapData) {
            for (int heightIndex = 0; heightIndex < bitmapData.Height; heightIndex++) //Height in pixels of the bitmap object, along y-axis
            {
                // Pix rows are counted in 32 bit words, so the byte offset is row × WordsPerLine ×
                // 4; with WordsPerLine 10, row 3 starts 120 bytes in. The bitmap row uses Stride
                // separately because its padding can differ.
                var currentFirstLayerRow = (uint*)(pixData.Data + (heightIndex * pixData.WordsPerLine) * 4);
                var currentSecondLayerPixel =
                    (ushort*)(bitmapData.Scan0 + heightIndex * bitmapData.Stride);
                for (var widthIndex = 0;
                    widthIndex < bitmapData.Width;
                    widthIndex += 1) //Width in pixels of the bitmap object, along x-axis
                {
                    var firstLayerPixel = PixData.GetDataTwoBytes(currentFirstLayerRow, widthIndex);
                    var secondLayerPixel = (ushort)firstLayerPixel;
                    *(currentSecondLayerPixel + widthIndex) = secondLayerPixel;
                }
            }
        }

        /// <summary>
        /// Same row walk as TransferData16, writing one byte per pixel for 8 bit data.
        /// </summary>
        private unsafe void TransferData8(PixData pixData, BitmapData bitmapData) {
            for (int heightIndex = 0; heightIndex < bitmapData.Height; heightIndex++) //Height in pixels of the bitmap object, along y-axis
            {
                var currentFirstLayerRow = (uint*)(pixData.Data + (heightIndex * pixData.WordsPerLine) * 4);
                var currentSecondLayerPixel = (byte*)(bitmapData.Scan0 + heightIndex * bitmapData.Stride);
                for (var widthIndex = 0;
                    widthIndex < bitmapData.Width;
                    widthIndex++) //Width in pixels of the bitmap object, along x-axis
                {
                    var firstLayerPixel = PixData.GetDataByte(currentFirstLayerRow, widthIndex);
                    var secondLayerPixel = (byte)firstLayerPixel;
                    *(currentSecondLayerPixel + widthIndex) = secondLayerPixel;
                }
            }
        }

        /// <summary>
        /// Bitmap.Palette returns a copy, so the edited palette must be assigned back at the end
        /// for the entries to take effect.
        /// </summary>
        private void CopyColormap(Pix pix, Bitmap bitmap) {
            var palette = bitmap.Palette;
            var paletteCount = palette.Entries.Length;
            var lastIndex = paletteCount - 1;
            var colormap = pix.Colormap;
            switch (colormap) {
                case null:
                    for (var colorIndex = 0; colorIndex < paletteCount; colorIndex++) {
                        // Builds an even gray ramp over the palette: with 256 entries lastIndex is
                        // 255 and entry 128 becomes gray 128; with the 2 entries of a 1 bit
                        // palette the values are 0 and 255.
                        var gray = (byte)(colorIndex * 255 / lastIndex);
                        palette.Entries[colorIndex] =
                            Color.FromArgb(gray, gray, gray);
                    }
                    break;
                default:
                    var colormapCount = colormap.Count;
                    // A colormap that fits is copied entry by entry, and any palette entries past
                    // its count keep the bitmap's defaults; a colormap with more entries than the
                    // palette is replaced by the gray ramp.
                    switch (colormapCount <= paletteCount) {
                        case true:
                            for (var i = 0; i < colormapCount; i++) {
                                palette.Entries[i] = (Color)colormap[i];
                            }
                            break;
                        default:
                            for (var colorIndex = 0; colorIndex < paletteCount; colorIndex++) {
                                var gray = (byte)(colorIndex * 255 / lastIndex);
                                palette.Entries[colorIndex] =
                                    Color.FromArgb(gray, gray, gray);
                            }
                            break;
                    }
                    break;
            }
            bitmap.Palette = palette;
        }

        /// <summary>
        /// Maps Pix depth to the Bitmap pixel format; depths other than 1, 8, 16 and 32 throw
        /// InvalidOperationException, so Convert never reaches an unhandled case in its copy
        /// switch.
        /// </summary>
        private PixelFormat CheckBPP(Pix pix) {
            var depth = pix.Depth;
            switch (depth) {
                case 1:
                    return PixelFormat.Format1bppIndexed;
                case 8:
                    return PixelFormat.Format8bppIndexed;
                case 16:
                    return PixelFormat.Format16bppGrayScale;
                case 32:
                    return PixelFormat.Format32bppArgb;
                default:
                    throw new InvalidOperationException(string.Format("", pix.Depth));
            }
        }

#endregion

        /// <summary>
        /// Returns a fixed integer for each listed input value and a separate fixed result for
        /// every other value; all arithmetic is unchecked so overflow wraps rather than throwing.
        /// </summary>
        internal static int GetStateKey(int value) {
            switch (value) {
                case 105:
                    return unchecked((196896326 - -307091828 ^ 363305443) - 131774015) ^ -64155654;
                case 115:
                    return unchecked(-(103390406)) ^ 103390408;
                case 112:
                    return ~unchecked(-(483340690) - -483340715);
                case 106:
                    return ~unchecked(331344489 + -331344467);
                case 111:
                    return unchecked(~(-33237354 + -478357385) - 511594760);
                case 109:
                    return unchecked(-~-22);
                case 119:
                    return ~(-553238890 ^ -76909485) ^ 611076823;
                case 118:
                    return unchecked(-(~415105924 - -415105942));
                default:
                    return unchecked(~(356165432 + 172696787) + 528862219);
            }
        }
    }
}
