/*
 * Error texts for histogram access when the last processed image was of the other color kind; each
 * one names the mismatch it reports.
 */
namespace IronOcr.Assets.Extensions {
	internal static class ImageStatisticsMessages {
		// Fields
		public const string ColorHistogramUnavailable = "Cannot access color histogram since the last processed image was grayscale.";
		public const string GrayHistogramUnavailable = "Cannot access gray histogram since the last processed image was color.";
	}
}
