/*
 * Five flush kinds numbered 0 to 4, from None up to Finish.
 */
namespace IronOcr.Assets.Extensions {
	internal enum FlushType {
		None = 0,
		Partial = 1,
		Sync = 2,
		Full = 3,
		Finish = 4
	}
}
