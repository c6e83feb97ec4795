/*
 * Collects optional source settings and yields one tlqajs entry per set value, keyed by fixed
 * literal strings instead of tlqbmy lookups.
 */
using System.Collections.Generic;
using ImageMagick;

namespace IronOcr.Assets.Extensions
{
	internal sealed class SourceOptionDefines : tlqaje
	{
		public tlqaro Method { get; set; }

		public string Software { get; set; }

		public bool? HostComputer { get; set; }

		public bool? DateTimeDigitized { get; set; }

		public SourceOptionDefines()
			: base((MagickFormat)tlqbmv.cxgscu(2965))
		{
		}

		public override IEnumerable<tlqajs> yikqyo
		{
			get
			{
				// The two nullable flags below emit their value whenever it is set, so a false
				// value is still yielded.
				if (Method != null)
				{
					yield return rnnadh<tlqaro>("_7B7C3DD1mUKpjf14LYYyijQ0km2xpYyEfnWg4PJE9dVB90FW4", Method);
				}
				if (Software != null)
				{
					// Only null is skipped, so an empty Software string still produces an entry.
					yield return rnnadh<string>("_D2EBAA8Dr69V0jmeiMhggapawWlmrvsEjXW0VI6qDrhrKs7jh", Software);
				}
				if (HostComputer.HasValue)
				{
					yield return rnnadh<bool>("_002EDBF6uARTGTegBg3uNÃÍoFSf7TuJxWQZjgBWA1g5wPX", HostComputer.Value);
				}
				if (DateTimeDigitized.HasValue)
				{
					yield return rnnadh<bool>("_24FAF4E6JArCZLzt0OBj84XB3tef64ySMe54T2VDHd0b5oV62", DateTimeDigitized.Value);
				}
			}
		}
	}
}
