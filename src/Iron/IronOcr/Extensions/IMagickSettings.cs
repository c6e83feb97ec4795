/*
 * Full set of drawing, text, color and format options over a value-type quantum, plus defines that
 * are read, set and removed by name, with or without a format.
 */
namespace IronOcr.Extensions
{
    internal interface IMagickSettings<TQuantumType> where TQuantumType : struct
    {
        /// <summary>
        /// Colors and patterns use types parameterized by the same TQuantumType, so one settings
        /// object stays within one quantum type.
        /// </summary>
        iodhfl Affine { get; set; }
        bool AntiAlias { get; set; }
        iodhfe<TQuantumType> BackgroundColor { get; set; }
        iodhfe<TQuantumType> BorderColor { get; set; }
        iodhfu ColorSpace { get; set; }
        iodhfw ColorType { get; set; }
        iodhfz Compression { get; set; }
        bool Debug { get; set; }
        iodhnb Density { get; set; }
        int Depth { get; set; }
        iodhgd Endian { get; set; }
        iodhfe<TQuantumType> FillColor { get; set; }
        iodhjo<TQuantumType> FillPattern { get; set; }
        iodhgh FillRule { get; set; }
        string Font { get; set; }
        string FontFamily { get; set; }
        double FontPointsize { get; set; }
        iodhgk FontStyle { get; set; }
        iodhgl FontWeight { get; set; }
        /// <summary>
        /// Format uses the ImageMagick library's MagickFormat, the same type that scopes the define
        /// methods below.
        /// </summary>
        ImageMagick.MagickFormat Format { get; set; }
        IMagickGeometry Page { get; set; }
        bool StrokeAntiAlias { get; set; }
        iodhfe<TQuantumType> StrokeColor { get; set; }
        /// <summary>
        /// Dash pattern as a sequence of doubles, shifted by StrokeDashOffset.
        /// </summary>
        System.Collections.Generic.IEnumerable<double> StrokeDashArray { get; set; }
        double StrokeDashOffset { get; set; }
        iodhgq StrokeLineCap { get; set; }
        iodhgr StrokeLineJoin { get; set; }
        int StrokeMiterLimit { get; set; }
        iodhjo<TQuantumType> StrokePattern { get; set; }
        double StrokeWidth { get; set; }
        bool TextAntiAlias { get; set; }
        iodhhh TextDirection { get; set; }
        /// <summary>
        /// Uses System.Text.Encoding directly rather than a wrapper type.
        /// </summary>
        System.Text.Encoding TextEncoding { get; set; }
        iodhgn TextGravity { get; set; }
        double TextInterlineSpacing { get; set; }
        double TextInterwordSpacing { get; set; }
        double TextKerning { get; set; }
        iodhfe<TQuantumType> TextUnderColor { get; set; }
        bool Verbose { get; set; }

        /// <summary>
        /// Each define operation has an overload scoped to a MagickFormat and one taking only a
        /// name.
        /// </summary>
        string GetDefine(ImageMagick.MagickFormat format, string name);

        string GetDefine(string name);

        void RemoveDefine(ImageMagick.MagickFormat format, string name);

        void RemoveDefine(string name);

        /// <summary>
        /// Format-scoped SetDefine accepts bool, int or string values; the unscoped overload takes
        /// only a string.
        /// </summary>
        void SetDefine(ImageMagick.MagickFormat format, string name, bool flag);

        void SetDefine(ImageMagick.MagickFormat format, string name, int value);

        void SetDefine(ImageMagick.MagickFormat format, string name, string value);

        void SetDefine(string name, string value);

        /// <summary>
        /// Applies a whole iodhfg at once instead of one name per call.
        /// </summary>
        void SetDefines(iodhfg defines);
    }
}
