/*
 * Four states; Unknown is 0, so an unset value reads as Unknown.
 */
namespace IronOcr.Assets.Extensions {
	internal enum LicenseState {
		Unknown = 0,
		Valid = 1,
		Invalid = 2,
		Expired = 3
	}
}
