/*
 * Static tuning numbers arranged as Fast, Medium and Slow triples, plus one MaxChain value outside
 * the triples.
 */
namespace IronOcr.Assets.Extensions {
	internal static class DeflateTuning {
		// Fields
		internal static readonly int FastGoodLength = 1;
		internal static readonly int FastMaxLazy = 1;
		internal static readonly int FastNiceLength = 8;
		internal static readonly int MediumGoodLength = 2;
		internal static readonly int MediumMaxLazy = 2;
		internal static readonly int MediumNiceLength = 9;
		internal static readonly int SlowGoodLength = 4;
		internal static readonly int SlowMaxLazy = 4;
		internal static readonly int SlowNiceLength = 10;
		/// <summary>
		/// Each triple rises from Fast to Slow, for example nice length 8, then 9, then 10;
		/// MaxChain stays 8.
		/// </summary>
		internal static readonly int MaxChain = 8;
	}
}
