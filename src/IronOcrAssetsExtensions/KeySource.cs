/*
 * Two key origins; Embedded is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum KeySource {
		Embedded = 0,
		Configuration = 1
	}
}
