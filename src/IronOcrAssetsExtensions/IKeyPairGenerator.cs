/*
 * Init takes tlpzct parameters; GenerateKeyPair then returns a tlpzcf pair.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IKeyPairGenerator {
		// Methods
		void Init(tlpzct parameters);
		tlpzcf GenerateKeyPair();
	}
}
