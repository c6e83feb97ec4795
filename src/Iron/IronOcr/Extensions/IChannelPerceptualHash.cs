/*
 * Per-channel hash values read by index; the ToString member is already met by object.ToString in
 * any class.
 */
namespace IronOcr.Extensions
{
    internal interface IChannelPerceptualHash
    {
        iodhgy Channel { get; }
        double HclpHuPhash(int index);
        double SrgbHuPhash(int index);
        double SumSquaredDistance(IChannelPerceptualHash other);
        string ToString();
    }
}
