/*
 * Read-only per-channel moment values; Channel names the iodhgy channel they belong to, and
 * HuInvariants is read by index.
 */
namespace IronOcr.Extensions
{
    internal interface IChannelMoments
    {
        iodhnm Centroid { get; }
        iodhgy Channel { get; }
        iodhnm EllipseAxis { get; }
        double EllipseAngle { get; }
        double EllipseEccentricity { get; }
        double EllipseIntensity { get; }
        double HuInvariants(int index);
    }
}
