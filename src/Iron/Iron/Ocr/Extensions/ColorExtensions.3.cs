/*
 * Copies a Color's red, green, blue and alpha channels into the NativeColor.ColorStruct layout
 * that NativeColor marshals into unmanaged memory.
 */
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions;
internal static class ColorExtensions
{
	internal static NativeColor.ColorStruct ToNativeColor(this Color color)
	{
		return new NativeColor.ColorStruct
		{
			Red = color.R,
			Green = color.G,
			Blue = color.B,
			Alpha = color.A
		};
	}
}
