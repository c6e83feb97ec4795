/*
 * Builds a new vjrthb from three kinds of source: a drawing-library bitmap, an ImageSharp image,
 * or a raw bottom-up byte buffer. Each public method creates the target with arittv from a width,
 * a height and a bit depth, and sets lglgbj and lglgbk from the source resolution. It then gets
 * the vjrthe data with aritua and passes it to a private routine that writes every pixel, encoded
 * by BitmapHelper.EncodeAsRGBA, through vjrthe.noabup. FromAnyBitmap and FromImage dispose the
 * target if the copy throws; otherwise the caller owns the result. FromImage first works on an
 * Rgba32 clone whose resolution metadata it rescales, and GetBitsPerPixel picks the depth from the
 * pixel type it receives.
 */
using System;
using DynamicTesseract;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of conversions in turn.
    /// </summary>
    internal class PixConverter
    {
        public PixConverter()
        {
        }

        /// <summary>
        /// When disposeBitmap is true, the bitmap held in the local variable is disposed in the
        /// finally block, whether the copy succeeds or throws.
        /// </summary>
        public vjrthb FromAnyBitmap(EvtaLiaware.Drawing.AnyBitmap bitmap, bool disposeBitmap = true)
        {
            if ((object)bitmap == null)
            {
                throw new ArgumentNullException(vjruao.xybvff(31050));
            }
            int bitsPerPixel = bitmap.BitsPerPixel;
            // If the bitmap's depth is not the one accepted value, the bitmap is rebuilt from its
            // encoded bytes and its depth is read again, so the target takes the depth of the
            // rebuilt bitmap.
            if ((bitsPerPixel == vjruap.xybvfi(29) ? 1 : 0)== vjruap.xybvfi(0))
            {
                bitmap = EvtaLiaware.Drawing.AnyBitmap.FromBytes(bitmap.GetBytes(), vjruap.xybvfi(0) != 0);
                bitsPerPixel = bitmap.BitsPerPixel;
            }
            vjrthb pix = vjrthb.arittv(bitmap.Width, bitmap.Height, bitsPerPixel);
            // The int cast drops any fraction, so 299.7 becomes 299; FromImage rounds instead.
            pix.lglgbj = (int)bitmap.HorizontalResolution.Value;
            pix.lglgbk = (int)bitmap.VerticalResolution.Value;
            vjrthe pixData = null;
            // If aritua or the copy throws, the half-built target is disposed before rethrowing;
            // on success it passes to the caller undisposed.
            try
            {
                pixData = pix.aritua();
                CopyAnyBitmapPixels(bitmap, pixData);
                return pix;
            }
            catch (Exception)
            {
                pix.Dispose();
                throw;
            }
            finally
            {
                if (disposeBitmap) bitmap?.Dispose();
            }
        }

        /// <summary>
        /// The caller's image is never changed or disposed, because all work is done on a clone
        /// that the finally block disposes.
        /// </summary>
        public vjrthb FromImage(SixLabors.ImageSharp.Image image, EvtaLiaware.Drawing.AnyBitmap.ImageFormat? format = null)
        {
            if ((object)image == null)
            {
                throw new ArgumentNullException(vjruao.xybvff(31053));
            }
            SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> rgbaImage;
            try
            {
                // An image that is already Rgba32 is cloned directly, others are converted. The
                // metadata rewrite below and the disposal in the finally block then act on a copy.
                if (((object)image is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> ? 1 : 0)== vjruap.xybvfi(0))rgbaImage=image.CloneAs<SixLabors.ImageSharp.PixelFormats.Rgba32>() ; else rgbaImage=((SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>)(object)image).Clone();
                // Rescales the resolution metadata into one unit: one source unit is divided by a
                // constant, another is multiplied by a constant, and both results are rounded up
                // with Math.Ceiling; any other unit keeps its values.
                SixLabors.ImageSharp.Metadata.PixelResolutionUnit pixelResolutionUnit = rgbaImage.Metadata.ResolutionUnits;
                double horizontalResolution = rgbaImage.Metadata.HorizontalResolution;
                double verticalResolution = rgbaImage.Metadata.VerticalResolution;
                SixLabors.ImageSharp.Metadata.PixelResolutionUnit pixelResolutionUnit2;
                SixLabors.ImageSharp.Metadata.PixelResolutionUnit pixelResolutionUnit3 = pixelResolutionUnit;
                pixelResolutionUnit2 = pixelResolutionUnit3;
                if (pixelResolutionUnit2 != (SixLabors.ImageSharp.Metadata.PixelResolutionUnit)vjruap.xybvfi(4))
                {
                    if (pixelResolutionUnit2 == (SixLabors.ImageSharp.Metadata.PixelResolutionUnit)vjruap.xybvfi(6))
                    {
                        rgbaImage.Metadata.ResolutionUnits = (SixLabors.ImageSharp.Metadata.PixelResolutionUnit)vjruap.xybvfi(1);
                        rgbaImage.Metadata.HorizontalResolution = Math.Ceiling(horizontalResolution / vjruap.xybvfl(35));
                        rgbaImage.Metadata.VerticalResolution = Math.Ceiling(verticalResolution / vjruap.xybvfl(35));
                    }
                }
                else
                {
                    rgbaImage.Metadata.ResolutionUnits = (SixLabors.ImageSharp.Metadata.PixelResolutionUnit)vjruap.xybvfi(1);
                    rgbaImage.Metadata.HorizontalResolution = Math.Ceiling(horizontalResolution * vjruap.xybvfl(36));
                    rgbaImage.Metadata.VerticalResolution = Math.Ceiling(verticalResolution * vjruap.xybvfl(36));
                }
            }
            catch (Exception ex)
            {
                // Any failure while cloning or rewriting the metadata is rethrown as
                // InvalidCastException, with the source type and the Rgba32 target type in the
                // message and the original exception as the inner one.
                throw new InvalidCastException(string.Format(vjruao.xybvff(31041), ((object)image).GetType(), typeof(SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>)), ex);
            }
            // Only a format that has a value equal to one specific format triggers this step; a
            // null format skips it. The clone is composited over white, so transparent areas are
            // white before the copy.
            if ((byte)((!format.HasValue) ? vjruap.xybvfi(0) : ((!format.HasValue) ? vjruap.xybvfi(0) : ((int)format.GetValueOrDefault() == vjruap.xybvfi(8) ? 1 : 0)))!=0)
            {
                SixLabors.ImageSharp.Processing.ProcessingExtensions.Mutate<SixLabors.ImageSharp.PixelFormats.Rgba32>(rgbaImage, (Action<SixLabors.ImageSharp.Processing.IImageProcessingContext>)delegate(SixLabors.ImageSharp.Processing.IImageProcessingContext imageContext)
                {
                    SixLabors.ImageSharp.Processing.BackgroundColorExtensions.BackgroundColor(imageContext, SixLabors.ImageSharp.Color.White);
                });
            }
            int bitsPerPixel = GetBitsPerPixel(rgbaImage);
            vjrthb pix = vjrthb.arittv(rgbaImage.Width, rgbaImage.Height, bitsPerPixel);
            // Math.Round uses round-half-to-even, so 150.5 becomes 150 and 299.5 becomes 300.
            pix.lglgbj = (int)Math.Round(rgbaImage.Metadata.HorizontalResolution);
            pix.lglgbk = (int)Math.Round(rgbaImage.Metadata.VerticalResolution);
            vjrthe pixData = null;
            try
            {
                pixData = pix.aritua();
                CopyImagePixels(rgbaImage, pixData);
                return pix;
            }
            catch (Exception)
            {
                pix.Dispose();
                throw;
            }
            finally
            {
                // rgbaImage is always the clone made above, so disposing it leaves the caller's
                // image untouched.
                rgbaImage?.Dispose();
            }
        }

        /// <summary>
        /// Neither the buffer length nor the sizes are checked here. The buffer must hold height
        /// rows of the padded stride that CopyBgraPixels computes, or the span indexing throws
        /// IndexOutOfRangeException. One resolution value is used for both axes.
        /// </summary>
        public vjrthb FromBgraBuffer(in ReadOnlySpan<byte> buffer, int width, int height, int resolution)
        {
            vjrthb pix = vjrthb.arittv(width, height, vjruap.xybvfi(29));
            pix.lglgbj = resolution;
            pix.lglgbk = resolution;
            vjrthe pixData = pix.aritua();
            CopyBgraPixels(in buffer, width, height, pixData);
            return pix;
        }

        /// <summary>
        /// Reads the RGBA buffer once. Pixel (row i, column j) sits at its linear index i * Width +
        /// j times a fixed byte count per pixel, so the source rows carry no padding.
        /// </summary>
        private unsafe void CopyAnyBitmapPixels(EvtaLiaware.Drawing.AnyBitmap bitmap, vjrthe pixData)
        {
            byte[] rGBABuffer = bitmap.GetRGBABuffer();
            for (int i = vjruap.xybvfi(0); i < bitmap.Height; i += vjruap.xybvfi(1))
            {
                // The start of destination row i is the base address sfxsyk plus i * sfxsyl scaled
                // by a constant, so sfxsyl counts units of that constant per row. The product i *
                // sfxsyl is computed in int before the widening.
                uint* ptr = (uint*)((nint)(void*)(System.IntPtr)pixData.sfxsyk + (nint)(i * pixData.sfxsyl) * (nint)vjruap.xybvfi(8));
                for (int j = vjruap.xybvfi(0); j < bitmap.Width; j += vjruap.xybvfi(1))
                {
                    int offset = (i * bitmap.Width + j) * vjruap.xybvfi(8);
                    // noabup stores the encoded value at column j of the current destination row.
                    vjrthe.noabup(ptr, j, BitmapHelper.EncodeAsRGBA(rGBABuffer[offset], rGBABuffer[offset + vjruap.xybvfi(1)], rGBABuffer[offset + vjruap.xybvfi(4)], rGBABuffer[offset + vjruap.xybvfi(6)]));
                }
            }
        }

        private unsafe void CopyImagePixels(SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> image, vjrthe pixData)
        {
            // ProcessPixelRows hands over one row span at a time, so no source offset math is
            // needed. The row count comes from the accessor and the column count from the span
            // length.
            image.ProcessPixelRows(delegate (SixLabors.ImageSharp.PixelAccessor<SixLabors.ImageSharp.PixelFormats.Rgba32> pixelAccessor)
            {
                for (int i = vjruap.xybvfi(0); i < pixelAccessor.Height; i += vjruap.xybvfi(1))
                {
                    Span<SixLabors.ImageSharp.PixelFormats.Rgba32> rowSpan = pixelAccessor.GetRowSpan(i);
                    uint* ptr = (uint*)((nint)(void*)(System.IntPtr)pixData.sfxsyk + (nint)(i * pixData.sfxsyl) * (nint)vjruap.xybvfi(8));
                    for (int j = vjruap.xybvfi(0); j < rowSpan.Length; j += vjruap.xybvfi(1))
                    {
                        ref SixLabors.ImageSharp.PixelFormats.Rgba32 reference = ref rowSpan[j];
                        vjrthe.noabup(ptr, j, BitmapHelper.EncodeAsRGBA(reference.R, reference.G, reference.B, reference.A));
                    }
                }
            });
        }

        private unsafe void CopyBgraPixels(in ReadOnlySpan<byte> buffer, int width, int height, vjrthe pixData)
        {
            // Source rows are padded: the scaled width plus a constant is divided with integer
            // division and then scaled back, so the stride can exceed the bytes the pixels
            // themselves need.
            int stride = vjruap.xybvfi(8) * ((width * vjruap.xybvfi(29) + vjruap.xybvfi(31)) / vjruap.xybvfi(29));
            for (int i = vjruap.xybvfi(0); i < height; i += vjruap.xybvfi(1))
            {
                // Source rows are read in reverse, so the first destination row comes from the end
                // of the buffer and the image is turned upright.
                int sourceRow = height - i - vjruap.xybvfi(1);
                int rowOffset = sourceRow * stride;
                uint* ptr = (uint*)((nint)(void*)(System.IntPtr)pixData.sfxsyk + (nint)(i * pixData.sfxsyl) * (nint)vjruap.xybvfi(8));
                for (int j = vjruap.xybvfi(0); j < width; j += vjruap.xybvfi(1))
                {
                    int offset = rowOffset + j * vjruap.xybvfi(8);
                    // The local names follow the position of each byte in the buffer. The bytes at
                    // the first and third positions trade places in the EncodeAsRGBA call,
                    // matching the BGRA byte order the method name gives.
                    byte red = buffer[offset];
                    byte green = buffer[offset + vjruap.xybvfi(1)];
                    byte blue = buffer[offset + vjruap.xybvfi(4)];
                    byte alpha = buffer[offset + vjruap.xybvfi(6)];
                    vjrthe.noabup(ptr, j, BitmapHelper.EncodeAsRGBA(blue, green, red, alpha));
                }
            }
        }

        /// <summary>
        /// Maps the pixel type to one of three depths, checked in order: L8 first, then a group of
        /// smaller packed or two-channel types, then a group of wider types. Any other type throws.
        /// </summary>
        private int GetBitsPerPixel(SixLabors.ImageSharp.Image image)
        {
            SixLabors.ImageSharp.Image currentImage;
            SixLabors.ImageSharp.Image image2 = image;
            currentImage = image2;
            SixLabors.ImageSharp.Image image3 = currentImage;
            if (!(image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.L8>))
            {
                if (image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Bgr565> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Bgra4444> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Bgra5551> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.HalfSingle> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.L16> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.La16> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.NormalizedByte2>)
                {
                    return vjruap.xybvfi(40);
                }
                else if (!(image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Abgr32> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Argb32> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Bgr24> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Bgra32> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Byte4> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.HalfVector2> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.La32> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.NormalizedByte4> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.NormalizedShort2> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rg32> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgb24> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba1010102> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> || image3 is SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Short2>))
                {
                    // A pixel type not listed above, such as Rgba64, ends here, and its runtime
                    // type is put in the message.
                    throw new InvalidOperationException(string.Format(vjruao.xybvff(31074), ((object)image).GetType()));
                }
                return vjruap.xybvfi(29);
            }
            return vjruap.xybvfi(13);
        }
    }
}
