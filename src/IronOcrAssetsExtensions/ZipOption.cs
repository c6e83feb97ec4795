/*
 * Same values as Zip64Option: Default and Never share 0.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ZipOption {
		Default = 0,
		Never = 0,
		AsNecessary = 1,
		Always = 2,
	}
}
