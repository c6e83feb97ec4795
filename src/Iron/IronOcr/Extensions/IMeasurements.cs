/*
 * Seven read-only doubles, Value1 to Value7, with no further meaning given at this level.
 */
namespace IronOcr.Extensions
{
    internal interface IMeasurements
    {
        double Value1 { get; }
        double Value2 { get; }
        double Value3 { get; }
        double Value4 { get; }
        double Value5 { get; }
        double Value6 { get; }
        double Value7 { get; }
    }
}
