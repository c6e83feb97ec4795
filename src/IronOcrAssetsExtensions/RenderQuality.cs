/*
 * Values start at 1, so a default zero matches no named member.
 */
namespace IronOcr.Assets.Extensions {
	internal enum RenderQuality {
		Low = 1,
		Medium = 2,
		High = 3
	}
}
