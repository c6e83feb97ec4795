/*
 * Combinable flags with one bit each, so Deskew | Contrast equals 0x9.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	[Flags]
	internal enum CleanupOptions {
		Deskew = 0x1,
		Denoise = 0x2,
		Sharpen = 0x4,
		Contrast = 0x8,
		Invert = 0x10,
		Dilate = 0x20
	}
}
