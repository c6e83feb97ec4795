/*
 * Restricts a converter to a fixed list of Magick formats and optionally hands it a temporary file
 * path. The constructor checks the format before the ImageFormatConverter base gets it, so an
 * unlisted format throws ArgumentException and no converter is built. Defines then yields one
 * named define holding TempFile, or nothing when no path is set.
 */
using System;
using System.Collections.Generic;
using ImageMagick;

namespace IronOcr.Extensions
{
   	internal sealed class BitmapToAimConverter : ImageFormatConverter
   	{
   		private string tempFile;

   		public BitmapToAimConverter(MagickFormat format)
   			: base(ValidateFormat(format))
   		{
   		}

   		private static MagickFormat ValidateFormat(MagickFormat format)
   		{
   			// Contains compares each of the fourteen listed entries by equality, so their order
   			// does not matter.
   			if (!validFormats.Contains(format))
   			{
   				throw new ArgumentException("Invalid magick format", nameof(format));
   			}

   			return format;
   		}

   		private static readonly List<MagickFormat> validFormats = new List<MagickFormat>
   		{
   				(MagickFormat)IntegerConstants.Get(6),
   				(MagickFormat)IntegerConstants.Get(11),
   				(MagickFormat)IntegerConstants.Get(18),
   				(MagickFormat)IntegerConstants.Get(2),
   				(MagickFormat)IntegerConstants.Get(188),
   				(MagickFormat)IntegerConstants.Get(25),
   				(MagickFormat)IntegerConstants.Get(265),
   				(MagickFormat)IntegerConstants.Get(273),
   				(MagickFormat)IntegerConstants.Get(293),
   				(MagickFormat)IntegerConstants.Get(26),
   				(MagickFormat)IntegerConstants.Get(240),
   				(MagickFormat)IntegerConstants.Get(241),
   				(MagickFormat)IntegerConstants.Get(2855),
   				(MagickFormat)IntegerConstants.Get(287),
   		};

   		public String TempFile
   		{
   			get { return tempFile; }
   			set { tempFile = value; }
   		}


   		public override IEnumerable<ImageDefine> Defines
   		{
   			get
   			{
   				// Both null and empty count as unset. Because Defines is an iterator, TempFile is
   				// read each time the sequence is enumerated.
   				if (!string.IsNullOrEmpty(TempFile))
   				{
   					yield return new NamedImageDefine(StringConstants.Get("", 61090), TempFile);
   				}
   			}
   		}
   	}
}
