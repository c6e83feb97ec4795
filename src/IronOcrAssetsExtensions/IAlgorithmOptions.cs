/*
 * Describes an algorithm's name, key size and signing or verifying abilities; IsEnabled is the
 * only property callers can set.
 */
namespace IronOcr.Assets.Extensions {
	
	internal interface IAlgorithmOptions {
		// Properties
		string Name { get; }
		bool IsSupported { get; }
		int KeySize { get; }
		bool CanSign { get; }
		bool CanVerify { get; }
		
		bool IsEnabled { get; set; }
	}
}
