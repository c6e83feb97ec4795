/*
 * Bestfit flag, nullable Scale and an IMagickGeometry Viewport.
 */
namespace IronOcr.Extensions
{
    internal interface IDistortSettings
    {
        bool Bestfit { get; set; }
        double? Scale { get; set; }
        IMagickGeometry Viewport { get; set; }
    }
}
