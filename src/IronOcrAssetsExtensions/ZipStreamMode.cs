/*
 * Read is 0 and Write is 1, so Read is the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ZipStreamMode {
		Read = 0,
		Write = 1
	}
}
