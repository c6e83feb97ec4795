/*
 * Read-only statistics for one iodhgy channel, equatable with other instances of the same
 * interface.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface IChannelStatistics : IEquatable<IChannelStatistics>
    {
        iodhgy Channel { get; }
        int Depth { get; }
        double Entropy { get; }
        double Kurtosis { get; }
        double Maximum { get; }
        double Mean { get; }
        double Minimum { get; }
        double Skewness { get; }
        double StandardDeviation { get; }
        /// <summary>
        /// Raw sums up to the fourth power sit beside Mean, Variance, Skewness and Kurtosis.
        /// </summary>
        double Sum { get; }
        double SumCubed { get; }
        double SumFourthPower { get; }
        double SumSquared { get; }
        double Variance { get; }
    }
}
