/*
 * Gets a license for a context, a Type and an instance object.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	
	
	internal interface ILicenseProvider {
		// Methods
		ILicense GetLicense(ILicenseContext context, Type type, object instance);
	}
}
