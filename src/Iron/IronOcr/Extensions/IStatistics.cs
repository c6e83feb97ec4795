/*
 * Lists available channels and returns statistics for the composite or one channel; equatable.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal interface IStatistics : IEquatable<IStatistics>
    {
        IEnumerable<iodhgy> Channels { get; }
        IChannelStatistics Composite();

        IChannelStatistics GetChannel(iodhgy channel);
    }
}
