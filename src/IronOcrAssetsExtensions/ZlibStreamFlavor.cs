/*
 * Three flavors valued 1950 to 1952, so a default zero matches no named member.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ZlibStreamFlavor {
		Zlib = 1950,
		Deflate = 1951,
		GZip = 1952
	}

}
