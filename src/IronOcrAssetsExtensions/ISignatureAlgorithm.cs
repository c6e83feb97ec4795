/*
 * Named algorithm that signs a byte array and verifies data against a given signature.
 */
namespace IronOcr.Assets.Extensions {
	using System.Security.Cryptography;
	
	internal interface ISignatureAlgorithm {
		// Methods
		byte[] Sign(byte[] data);
		bool Verify(byte[] data, byte[] signature);
		
		// Properties
		string Name { get; }
	}

}
