/*
 * Read-only license description covering identity, issue and expiry as long tick values, seat
 * count, checksum and signature strings, and string arrays of products, features and domains.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	using System.Collections.Generic;
	
	internal interface ILicenseInfo {
		// Properties
		string Id { get; }
		string Owner { get; }
		string Company { get; }
		string Edition { get; }
		long IssuedTicks { get; }
		long ExpiryTicks { get; }
		int SeatCount { get; }
		int Version { get; }
		string Platform { get; }
		string LicenseType { get; }
		string Checksum { get; }
		string Signature { get; }
		string[] Products { get; }
		string[] Features { get; }
		string[] Domains { get; }
		string Comment { get; }
		string Source { get; }
		/// <summary>
		/// Holds extra values by string key, beyond the fixed members above.
		/// </summary>
		IDictionary<string, object> Properties { get; }
	}
}
