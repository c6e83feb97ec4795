/*
 * Color reduction settings; DitherMethod is nullable, so it may be left without a value.
 */
namespace IronOcr.Extensions
{
    internal interface IQuantizeSettings
    {
        int Colors { get; set; }
        iodhfu ColorSpace { get; set; }
        iodhgc? DitherMethod { get; set; }
        bool MeasureErrors { get; set; }
        int TreeDepth { get; set; }
    }
}
