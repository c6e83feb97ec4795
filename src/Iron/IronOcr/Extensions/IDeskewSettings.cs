/*
 * Deskew options: an AutoCrop flag and an iodhnl Threshold.
 */
namespace IronOcr.Extensions
{
    internal interface IDeskewSettings
    {
        bool AutoCrop { get; set; }
        iodhnl Threshold { get; set; }
    }
}
