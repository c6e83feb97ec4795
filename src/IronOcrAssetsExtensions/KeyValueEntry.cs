/*
 * Mutable struct pairing a Key string with a Value string; both fields default to null.
 */
namespace IronOcr.Assets.Extensions {
	internal struct KeyValueEntry {
		// Fields
		public string Key;
		public string Value;
	}
}
