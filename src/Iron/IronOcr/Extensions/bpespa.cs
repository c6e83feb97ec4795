/*
 * Holds static lookup tables relating kinds, names and entries, plus a helper that returns the
 * entry for a kind.
 */
using System.Collections;

namespace IronOcr.Extensions
{
	internal sealed class bpespa
	{
		internal static readonly IDictionary NamesToKinds;

		internal static readonly IDictionary KindsToEntries;

		internal static readonly IDictionary KindsToNames;

		private bpespa()
		{
		}

		/// <summary>
		/// Indexes KindsToEntries by kind and casts the stored object, so a value of another type
		/// throws.
		/// </summary>
		public static bpeske olumbg(bpesmt kind)
		{
			return (bpeske)KindsToEntries[kind];
		}
	}
}
