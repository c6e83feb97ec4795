/*
 * Integer codes for binarized pixels: 1 marks foreground and 0 marks background.
 */
namespace IronOcr.Assets.Extensions {
	internal static class BinarizationValues {
		// Fields
		public const int Foreground = 1;

		public const int Background = 0;
	}
}
