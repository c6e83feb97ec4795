/*
 * Three read-only error measures, equatable with other IMagickErrorInfo instances.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface IMagickErrorInfo : IEquatable<IMagickErrorInfo>
    {
        double MeanErrorPerPixel { get; }
        double NormalizedMaximumError { get; }
        double NormalizedMeanError { get; }
    }
}
