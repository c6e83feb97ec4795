/*
 * Combinable timestamp flags, so Dos | Unix gives 5.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	[Flags]
	internal enum ZipEntryTimestamp {
		None = 0,
		Dos = 1,
		Windows = 2,
		Unix = 4,
		InfoZip1 = 8
	}
}
