/*
 * Holds one public key as a string constant of hexadecimal digits; because it is const, its text
 * is copied into each caller at compile time.
 */
namespace IronOcr.Assets.Extensions {
	internal static class StrongNameKeys {
		// Fields
		public const string PublicKey = "00240000048000009400000006020000002400005253413100040000010001004d1bab8c052f1858808db2320d2e79e0b759791866f211f39dc345851ee4788e99f834ea2fe18074974780875e4575742d 97611c39c66fb0dbcfab00050c4108ac7ccb2cd353e0822309ecd2ebc108c11153b79e1d4d178a0e891048e1021b5d294c2908e7bf848e3686094753dd11d9bbb6496989dceda82c716bb17ded14c7";
	}
}
