/*
 * Accepts license keys as strings and exposes the stored ILicense objects.
 */
namespace IronOcr.Assets.Extensions {
	using System.Collections.Generic;
	
	
	internal interface ILicenseStore {
		// Methods
		void AddLicense(string licenseKey);
		
		// Properties
		IEnumerable<ILicense> Licenses { get; }
	}
}
