/*
 * Four error responses; Throw is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ZipErrorAction {
		Throw = 0,
		Skip = 1,
		Retry = 2,
		InvokeErrorEvent = 3
	}
}
