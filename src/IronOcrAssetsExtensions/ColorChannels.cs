/*
 * Each value is a channel count, one per letter: Rgba is 4 and Cmyka is 5.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ColorChannels {
		Rgba = 4,
		Cmyka = 5
	}
}
