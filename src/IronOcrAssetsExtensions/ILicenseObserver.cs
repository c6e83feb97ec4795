/*
 * Receives OnNotify calls from a subject with any number of arguments.
 */
namespace IronOcr.Assets.Extensions {
	internal interface ILicenseObserver {
		// Methods
		void OnNotify(ILicenseSubject sender, params object[] args);
	}
}
