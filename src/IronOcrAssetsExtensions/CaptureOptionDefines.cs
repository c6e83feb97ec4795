/*
 * Holds optional capture settings and lazily yields one tlqajs entry for each setting that is set.
 * Each entry pairs a key fetched through tlqbmy.cxgscu with the setting's value, and the base
 * receives a MagickFormat cast from tlqbmv.cxgscu.
 */
using System.Collections.Generic;
using ImageMagick;

namespace IronOcr.Assets.Extensions
{
	internal sealed class CaptureOptionDefines : tlqaje
	{
		public long? Exposure { get; set; }

		public long? Iso { get; set; }

		public bool WhiteBalance { get; set; }

		public bool Flash { get; set; }

		public tlqaik? ColorSpace { get; set; }

		public bool FocalLengthIn35mmFilm { get; set; }

		public CaptureOptionDefines()
			: base((MagickFormat)tlqbmv.cxgscu(2310))
		{
		}

		public override IEnumerable<tlqajs> yikqyo
		{
			get
			{
				// Entries come out in a fixed order. A nullable setting is skipped when null, and
				// a flag is skipped when false, so a false flag emits no entry.
				if (Exposure.HasValue)
				{
					yield return rnnadh<long>(tlqbmy.cxgscu("", 59797), Exposure.Value);
				}
				if (Iso.HasValue)
				{
					yield return rnnadh<long>(tlqbmy.cxgscu("", 61958), Iso.Value);
				}
				if (Flash)
				{
					yield return rnnadh<bool>(tlqbmy.cxgscu("", 59775), Flash);
				}
				if (WhiteBalance)
				{
					yield return rnnadh<bool>(tlqbmy.cxgscu("", 57794), WhiteBalance);
				}
				if (ColorSpace.HasValue)
				{
					// A null or empty name from tlqahz.mgwtuw leaves the color space out entirely;
					// a usable name is wrapped directly in tlqacn as a string instead of going
					// through rnnadh.
					string colorSpace = tlqahz.mgwtuw<tlqaik>(ColorSpace.Value);
					if (!string.IsNullOrEmpty(colorSpace))
					{
						yield return new tlqacn(tlqbmy.cxgscu("", 61948), colorSpace);
					}
				}
				if (FocalLengthIn35mmFilm)
				{
					yield return rnnadh<bool>(tlqbmy.cxgscu("", 58188), FocalLengthIn35mmFilm);
				}
			}
		}
	}
}
