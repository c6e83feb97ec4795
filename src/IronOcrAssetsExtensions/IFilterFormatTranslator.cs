/*
 * Maps source PixelFormat keys to resulting PixelFormat values for a filter.
 */
namespace IronOcr.Assets.Extensions {
	using System.Collections.Generic;
	using System.Drawing.Imaging;
	
	internal interface IFilterFormatTranslator {
		// Properties
		Dictionary<PixelFormat, PixelFormat> FormatTranslations { get; }
	}
}
