/*
 * Values start at 1, so a default zero matches no named member.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ScaleMode {
		Normal = 1,
		Fast = 2
	}
}
