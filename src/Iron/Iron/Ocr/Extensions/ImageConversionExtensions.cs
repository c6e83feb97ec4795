/*
 * Turns an AnyBitmap, an ImageSharp image or a raw bottom-up BGRA buffer into a new PixConverter
 * that the caller owns. Each public method sizes the pix, copies the source resolution onto it,
 * takes its pixel buffer with PixReadPixels and hands it to a matching private writer. That writer
 * fills the buffer one row at a time, packing every pixel with BitmapHelper.EncodeAsRGBA. If the
 * AnyBitmap or ImageSharp paths fail while writing, the pix is disposed and the exception
 * rethrown, and any working copy of the source is always disposed.
 */
using System;
using DynamicTesseract;
using EvtaLiaware.Drawing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace Iron.Ocr.Extensions;

internal class ImageConversionExtensions
{
	public PixConverter FromAnyBitmap(AnyBitmap source)
	{
		if (source == null)
		{
			throw new ArgumentNullException(nameof(source));
		}

		var bitsPerPixel = source.BitsPerPixel;
		// A bitmap that is not 32 bits per pixel is re-decoded from its bytes, and bitsPerPixel is
		// read again from the result; this new bitmap belongs to the method and is disposed in the
		// finally block.
		var ownsSource = bitsPerPixel != 32;
		if (ownsSource)
		{
			source = AnyBitmap.FromBytes(source.GetBytes(), false);
			bitsPerPixel = source.BitsPerPixel;
		}

		var pix = PixConverter.Create(source.Width, source.Height, bitsPerPixel);
		pix.XResolution = (int)source.HorizontalResolution.Value;
		pix.YResolution = (int)source.VerticalResolution.Value;
		IntPtrArray? pixels = null;

		try
		{
			pixels = pix.PixReadPixels();
			WriteIntoPixFromAnyBitmap(source, pixels);
			return pix;
		}
		catch (Exception)
		{
			//Maintain state.
			pix.Dispose();
			throw;
		}
		finally
		{
			// Only a re-decoded bitmap is disposed; the bitmap the caller passed in is left open.
			if (ownsSource)
			{
				source?.Dispose();
			}
		}
	}

	public PixConverter FromImageSharp(Image source, AnyBitmap.ImageFormat? toFormat = null)
	{
		if (source == null)
		{
			throw new ArgumentNullException(nameof(source));
		}

		Image<Rgba32> image;
		try
		{
			if (source is Image<Rgba32> img)
			{
				// Both branches work on a copy, so the resolution changes and the PNG background
				// fill below never touch the caller's image.
				image = img.Clone();
			}
			else
			{
				image = source.CloneAs<Rgba32>();
			}

			var xLoc = image.Metadata.ResolutionUnits;
			var x1 = image.Metadata.HorizontalResolution;
			var y1 = image.Metadata.VerticalResolution;

			// Only PixelsPerMeter and PixelsPerCentimeter are rewritten to inches, rounding up;
			// for example 118 per centimetre times 2.54 is 299.72, which becomes 300. Any other
			// unit is left as it is.
			if(xLoc == SixLabors.ImageSharp.Metadata.PixelResolutionUnit.PixelsPerMeter)
			{
				image.Metadata.ResolutionUnits = SixLabors.ImageSharp.Metadata.PixelResolutionUnit.PixelsPerInch;
				image.Metadata.HorizontalResolution = Math.Ceiling(x1 / 39.37);
				image.Metadata.VerticalResolution = Math.Ceiling(y1 / 39.37);
			}
			else if(xLoc == SixLabors.ImageSharp.Metadata.PixelResolutionUnit.PixelsPerCentimeter)
			{
				image.Metadata.ResolutionUnits = SixLabors.ImageSharp.Metadata.PixelResolutionUnit.PixelsPerInch;
				image.Metadata.HorizontalResolution = Math.Ceiling(x1 * 2.54);
				image.Metadata.VerticalResolution = Math.Ceiling(y1 * 2.54);
			}
		}
		catch (Exception e)
		{
			// Any failure while copying or reading metadata surfaces as InvalidCastException, with
			// the original as inner exception.
			throw new InvalidCastException($"Cannot convert from {source.GetType()} to {typeof(Image<Rgba32>)} ", e);
		}
		
		// Fill transparent areas of PNG images with white.
		if (toFormat != null && toFormat == AnyBitmap.ImageFormat.Png)
		{
			image.Mutate(ctx => ctx.BackgroundColor(SixLabors.ImageSharp.Color.White));
		}

		// The image is always Image<Rgba32> at this point, so this returns 32.
		var bitsPerPixel = GetBitsPerPixel(image);
		var pix = PixConverter.Create(image.Width, image.Height, bitsPerPixel);
		pix.XResolution = (int)Math.Round(image.Metadata.HorizontalResolution);
		pix.YResolution = (int)Math.Round(image.Metadata.VerticalResolution);

		IntPtrArray? pixels = null;

		try
		{
			pixels = pix.PixReadPixels();
			WriteIntoPixFromImageSharp(image, pixels);
			return pix;
		}
		catch (Exception)
		{
			//Maintain state.
			pix.Dispose();
			throw;
		}
		finally
		{
			// This disposes the working copy; the caller's image is left as it was.
			image?.Dispose();
		}
	}

	public PixConverter FromLeptSource(in ReadOnlySpan<byte> source, int width, int height, int dpi)
	{
		// The pix is always 32 bits; source must hold at least 4 * width * height bytes, or span
		// indexing throws.
		var pix = PixConverter.Create(width, height, 32);
		pix.XResolution = dpi;
		pix.YResolution = dpi;

		var pixels = pix.PixReadPixels();
		WriteIntoPixFromLeptSource(in source, width, height, pixels);

		return pix;
	}

	private unsafe void WriteIntoPixFromAnyBitmap(AnyBitmap anyBitmap, IntPtrArray pixels)
	{
		var bytes = anyBitmap.GetRGBBuffer();
		var alpha = anyBitmap.ExtractAlphaData();

		for (var y = 0; y < anyBitmap.Height; y++)
		{
			// WordsPerLine counts 4-byte words, so row y starts y * WordsPerLine * 4 bytes into
			// Data; with 100 words per line, row 2 starts at byte 800.
			uint* pixline = (uint*)((nint)(IntPtr)pixels.Data + (nint)(y * pixels.WordsPerLine) * 4);

			for (var x = 0; x < anyBitmap.Width; x++)
			{
				// The RGB buffer is read as tightly packed 3-byte pixels and the alpha data as one
				// byte per pixel; at width 10, pixel (4, 1) is index 14 and its RGB bytes start at
				// 42.
				var row = (y * anyBitmap.Width) + x;
				var start = row * 3; // RGB

				IntPtrArray.PixSetPixel(pixline, x, BitmapHelper.EncodeAsRGBA(
					bytes[start + 0],
					bytes[start + 1],
					bytes[start + 2],
					alpha[row]
				));
			}
		}
	}

	private void WriteIntoPixFromImageSharp(Image<Rgba32> image, IntPtrArray pixels)
	{
		image.ProcessPixelRows(accessor =>
		{
			for (var y = 0; y < accessor.Height; y++)
			{
				var pixelRow = accessor.GetRowSpan(y);
				unsafe
				{
					uint* pixline = (uint*)((nint)(IntPtr)pixels.Data + (nint)(y * pixels.WordsPerLine) * 4);
					for (var x = 0; x < pixelRow.Length; x++)
					{
						ref Rgba32 pixel = ref pixelRow[x];
						IntPtrArray.PixSetPixel(pixline, x,
							BitmapHelper.EncodeAsRGBA(pixel.R, pixel.G, pixel.B, pixel.A)); 
					}
				}
			}
		});
	}

	private unsafe void WriteIntoPixFromLeptSource(in ReadOnlySpan<byte> bytes, int width, int height, IntPtrArray pixels)
	{
		// Rows are padded to a 32-bit boundary, which at 4 bytes per pixel is just 4 * width;
		// width 10 gives (320 + 31) / 32 = 10, so the stride is 40.
		var stride = 4 * (((width * 32) + 31) / 32);
		for (var y = 0; y < height; y++)
		{
			// The source is read bottom-up: with height 5, pix row 0 takes source row 4.
			var row = (height - y - 1) * stride;
			uint* pixline = (uint*)((nint)(IntPtr)pixels.Data + (nint)(y * pixels.WordsPerLine) * 4);

			for (var x = 0; x < width; x++)
			{
				var xStart = row + (x * 4); // BGRA

				// Bytes come in B, G, R, A order and are passed to EncodeAsRGBA as R, G, B, A.
				var B = bytes[xStart];
				var G = bytes[xStart + 1];
				var R = bytes[xStart + 2];
				var A = bytes[xStart + 3];

				IntPtrArray.PixSetPixel(pixline, x, BitmapHelper.EncodeAsRGBA(R, G, B, A));
			}
		}
	}

	/// <summary>
	/// Maps each known ImageSharp pixel type to 8, 16 or 32 bits, with 24-bit types counted as 32;
	/// any other type throws.
	/// </summary>
	private int GetBitsPerPixel(Image image)
	{
		if (image is Image<L8>)
		{
			return 8;
		}

		if (image is Image<Bgr565>
		    || image is Image<Bgra4444>
		    || image is Image<Bgra5551>
		    || image is Image<HalfSingle>
		    || image is Image<L16>
		    || image is Image<La16>
		    || image is Image<NormalizedByte2>)

		{
			return 16;
		}

		if (image is Image<Abgr32>
		    || image is Image<Argb32>
		    || image is Image<Bgr24>
		    || image is Image<Bgra32>
		    || image is Image<Byte4>
		    || image is Image<HalfVector2>
		    || image is Image<La32>
		    || image is Image<NormalizedByte4>
		    || image is Image<NormalizedShort2>
		    || image is Image<Rg32>
		    || image is Image<Rgb24>
		    || image is Image<Rgba1010102>
		    || image is Image<Rgba32>
		    || image is Image<Short2>)
		{
			return 32;
		}

		throw new InvalidOperationException($"Cannot get bits per pixel from the instance of {image.GetType()}. Class is currently unexpected to be present in tesseract pix library.");
	}
}
