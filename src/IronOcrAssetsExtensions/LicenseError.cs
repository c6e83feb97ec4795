/*
 * Fifteen error codes from None at 0 to Unknown at 14, so a zero value reads as None.
 */
namespace IronOcr.Assets.Extensions {
	internal enum LicenseError {
		None = 0,
		Missing = 1,
		Malformed = 2,
		InvalidSignature = 3,
		Expired = 4,
		SupportExpired = 5,
		WrongProduct = 6,
		WrongVersion = 7,
		WrongPlatform = 8,
		WrongDomain = 9,
		WrongMachine = 10,
		Revoked = 11,
		TrialExpired = 12,
		Unsupported = 13,
		Unknown = 14
	}

}
