/*
 * Validate returns a bool; the Validated and ValidationFailed events carry tlpyvi and tlpyve
 * arguments.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	
	
	internal interface ILicenseValidator {
		// Methods
		bool Validate(tlpywj request);
		
		// Events
		event EventHandler<tlpyvi> Validated;
		event EventHandler<tlpyve> ValidationFailed;
	}
}
