/*
 * Names and describes one image format, tied to an ImageMagick MagickFormat value.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IFormatInfo {
		// Properties
		string Name { get; }
		string Description { get; }
		ImageMagick.MagickFormat Format { get; }
	}

}
