/*
 * Whole-image hash: per-channel access plus distance to another hash.
 */
namespace IronOcr.Extensions
{
    internal interface IPerceptualHash
    {
        IChannelPerceptualHash GetChannel(iodhgy channel);
        double SumSquaredDistance(IPerceptualHash other);
        string ToString();
    }
}
