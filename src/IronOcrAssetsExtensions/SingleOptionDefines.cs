/*
 * Wraps one tlqaih option and always yields exactly one entry for it.
 */
using System.Collections.Generic;
using ImageMagick;

namespace IronOcr.Assets.Extensions
{
	internal sealed class SingleOptionDefines : tlqajf
	{
		public SingleOptionDefines()
			: base((MagickFormat)tlqbmv.cxgscu(2842))
		{
		}

		public tlqaih Option { get; set; }

		public override IEnumerable<tlqajs> yikqyo
		{
			get
			{
				// Nothing is checked before yielding, so this runs even if Option was never
				// assigned.
				yield return rnnadh<tlqaih>(tlqbmy.cxgscu("", 62774), Option);
			}
		}
	}
}
