/*
 * License observer that keeps tlpywf entries, records licenses or errors under a key and returns
 * messages by key.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	using System.Collections.Generic;
	
	
	internal interface ILicenseLog : ILicenseObserver {
		// Methods
		string GetMessage(string key);
		void RecordLicense(string key, ILicense license);
		void RecordError(string key, Exception error);
		
		// Properties
		IEnumerable<tlpywf> Entries { get; }
	}
}
