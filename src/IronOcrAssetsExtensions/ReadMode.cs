/*
 * Three read modes; Auto is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ReadMode {
		Auto = 0,
		Native = 1,
		Raster = 2
	}
}
