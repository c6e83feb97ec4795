/*
 * Two directions; Forward is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum SearchDirection {
		Forward = 0,
		Backward = 1
	}
}
