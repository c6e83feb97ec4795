/*
 * Accepts seed material as bytes or as a long, and fills whole or partial byte arrays.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IRandomGenerator {
		// Methods
		void AddSeedMaterial(byte[] seed);
		void AddSeedMaterial(long seed);
		void NextBytes(byte[] bytes);
		void NextBytes(byte[] bytes, int offset, int length);
	}
}
