/*
 * Returns IChannelMoments for the composite or a given iodhgy channel.
 */
namespace IronOcr.Extensions
{
    internal interface IMoments
    {
        IChannelMoments Composite();
        IChannelMoments GetChannel(iodhgy channel);
    }
}
