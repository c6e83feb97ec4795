/*
 * Page selection: All is 0, Odd is 1 and Even is 2.
 */
namespace IronOcr.Assets.Extensions {
	internal enum PageRange {
		All = 0,
		Odd = 1,
		Even = 2
	}
}
