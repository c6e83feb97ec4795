/*
 * Service resolver that saves a license key per Type and can chain to a settable Parent context.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	
	
	internal interface ILicenseContext : IServiceResolver {
		// Methods
		string GetSavedLicenseKey(Type type);
		void SetSavedLicenseKey(Type type, string licenseKey);
		
		// Properties
		string ContextName { get; }
		
		ILicenseContext Parent { get; set; }
		tlpyua UsageMode { get; set; }
	}
}
