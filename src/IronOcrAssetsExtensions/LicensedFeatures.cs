/*
 * Feature bits run from 0x1 to 0x20; All is 0x3f, the OR of all six bits.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	
	[Flags]
	internal enum LicensedFeatures {
		Core = 0x1,
		Advanced = 0x2,
		Multilingual = 0x4,
		Barcode = 0x8,
		Pdf = 0x10,
		Imaging = 0x20,
		All = 0x3f
	}
}
