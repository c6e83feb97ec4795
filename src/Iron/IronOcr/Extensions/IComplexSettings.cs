/*
 * Operator choice plus a nullable ratio that can stay unset.
 */
namespace IronOcr.Extensions
{
    internal interface IComplexSettings
    {
        iodhfx Operator { get; set; }
        double? SignalToNoiseRatio { get; set; }
    }
}
