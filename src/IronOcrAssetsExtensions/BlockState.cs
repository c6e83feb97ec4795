/*
 * Four states; NeedMore is 0, so an unset field reads as NeedMore.
 */
namespace IronOcr.Assets.Extensions {
	internal enum BlockState {
		NeedMore = 0,
		BlockDone = 1,
		FinishStarted = 2,
		FinishDone = 3
	}
}
