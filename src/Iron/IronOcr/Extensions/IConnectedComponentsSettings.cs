/*
 * Filter settings where every threshold is nullable, so any can stay unset, while Connectivity and
 * MeanColor always hold a value.
 */
namespace IronOcr.Extensions
{
    internal interface IConnectedComponentsSettings
    {
        iodhnp? AngleThreshold { get; set; }
        iodhnp? AreaThreshold { get; set; }
        iodhnp? CircularityThreshold { get; set; }
        int Connectivity { get; set; }
        iodhnp? DiameterThreshold { get; set; }
        iodhnp? EccentricityThreshold { get; set; }
        iodhnp? MajorAxisThreshold { get; set; }
        bool MeanColor { get; set; }
        iodhnp? MinorAxisThreshold { get; set; }
        iodhnp? PerimeterThreshold { get; set; }
    }
}
