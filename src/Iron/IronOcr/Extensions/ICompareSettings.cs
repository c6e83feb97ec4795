/*
 * Comparison settings: a metric plus three colors; TQuantumType must be a value type and fixes the
 * colors' quantum type.
 */
namespace IronOcr.Extensions
{
    internal interface ICompareSettings<TQuantumType>
        where TQuantumType : struct
    {
        iodhge Metric { get; set; }
        iodhfe<TQuantumType> HighlightColor { get; set; }
        iodhfe<TQuantumType> LowlightColor { get; set; }
        iodhfe<TQuantumType> MasklightColor { get; set; }
    }
}
