/*
 * Montage layout options: colors over TQuantumType, border and font sizes, three geometries,
 * gravity, label and title text, shadow, texture file and transparent color.
 */
namespace IronOcr.Extensions
{
    internal interface IMontageSettings<TQuantumType> where TQuantumType : struct
    {
        iodhfe<TQuantumType> BackgroundColor { get; set; }
        iodhfe<TQuantumType> BorderColor { get; set; }
        int BorderWidth { get; set; }
        iodhfe<TQuantumType> FillColor { get; set; }
        string Font { get; set; }
        int FontPointsize { get; set; }
        /// <summary>
        /// FrameGeometry, Geometry and TileGeometry share IMagickGeometry, so a mixed-up assignment
        /// still compiles.
        /// </summary>
        IMagickGeometry FrameGeometry { get; set; }
        IMagickGeometry Geometry { get; set; }
        iodhgn Gravity { get; set; }
        string Label { get; set; }
        bool Shadow { get; set; }
        iodhfe<TQuantumType> StrokeColor { get; set; }
        string TextureFileName { get; set; }
        IMagickGeometry TileGeometry { get; set; }
        string Title { get; set; }
        iodhfe<TQuantumType> TransparentColor { get; set; }
    }
}
