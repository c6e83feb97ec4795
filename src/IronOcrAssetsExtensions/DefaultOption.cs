/*
 * Single-member enum whose only named value is Default, at 0.
 */
namespace IronOcr.Assets.Extensions {
	internal enum DefaultOption {
		Default = 0
	}
}
