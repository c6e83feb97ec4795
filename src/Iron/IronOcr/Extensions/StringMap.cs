/*
 * Holds a static, initially empty string-to-string dictionary for this class.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal static partial class StringMap
	{
		/// <summary>
		/// Without a comparer, keys match case-sensitively by ordinal comparison.
		/// </summary>
		private static readonly Dictionary<string, string> entries = new Dictionary<string, string>();
	}
}
