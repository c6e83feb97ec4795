/*
 * Exposes one parameterless Initialize method that returns nothing.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IInitializable {
		// Methods
		void Initialize();
	}
}
