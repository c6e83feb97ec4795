/*
 * Exposes two name lists, one of included names and one of excluded names.
 */
namespace IronOcr.Assets.Extensions {
	using System.Collections.Generic;
	
	
	internal interface ILicenseScope {
		// Properties
		IEnumerable<string> IncludedNames { get; }
		IEnumerable<string> ExcludedNames { get; }
	}
}
