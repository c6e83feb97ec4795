/*
 * Combinable flags with one bit per part, so Text | Tables gives 0x5.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	
	[Flags]
	internal enum DocumentParts {
		Text = 0x1,
		Images = 0x2,
		Tables = 0x4,
		Barcodes = 0x8,
		Headers = 0x10,
		Footers = 0x20
	}
}
