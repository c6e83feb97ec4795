/*
 * Holds one static array that contains a single integer code.
 */
namespace IronOcr.Assets.Extensions {
	using System.Runtime.Versioning;
	internal static class LookupTables {
		// Fields
		internal static readonly int[] SupportedCodes = new int[1] {
			769
		};
	}
}
