/*
 * Three deflate flavors numbered 0 to 2, running from Store to Slow.
 */
namespace IronOcr.Assets.Extensions {
	internal enum DeflateFlavor {
		Store = 0,
		Fast = 1,
		Slow = 2
	}
}
