/*
 * A single Multiply method taking a point, a tlpzab scalar and tlpzar precomputed data.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IECMultiplier {
		// Methods
		tlpzak Multiply(tlpzak point, tlpzab k, tlpzar preCompInfo);
	}
}
