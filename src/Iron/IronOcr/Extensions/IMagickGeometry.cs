/*
 * Geometry with size, offset and flag properties, equatable and comparable so instances can be
 * tested for equality and sorted.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface IMagickGeometry : IEquatable<IMagickGeometry>, IComparable<IMagickGeometry>
    {
        /// <summary>
        /// AspectRatio is read-only, unlike the other flags.
        /// </summary>
        bool AspectRatio { get; }
        bool FillArea { get; set; }
        bool Greater { get; set; }
        int Height { get; set; }
        bool IgnoreAspectRatio { get; set; }
        bool IsPercentage { get; set; }
        bool Less { get; set; }
        bool LimitPixels { get; set; }
        int Width { get; set; }
        int X { get; set; }
        int Y { get; set; }
        /// <summary>
        /// Sets position and size in one call.
        /// </summary>
        void Initialize(int x, int y, int width, int height);
        iodhnm ToPoint();
        string ToString();
    }
}
