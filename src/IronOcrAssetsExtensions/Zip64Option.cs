/*
 * Default and Never share 0, so either name parses to the same value.
 */
namespace IronOcr.Assets.Extensions {
	internal enum Zip64Option {
		Default = 0,
		Never = 0,
		AsNecessary = 1,
		Always = 2
	}
}
