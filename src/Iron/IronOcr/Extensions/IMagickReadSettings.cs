/*
 * Adds read-time options to IMagickSettings; frame and size values are nullable, so each may stay
 * unset.
 */
namespace IronOcr.Extensions
{
    internal interface IMagickReadSettings<TQuantumType> : IMagickSettings<TQuantumType>
        where TQuantumType : struct
    {
        /// <summary>
        /// Defines here is iodhfh, whereas SetDefines in the base takes iodhfg.
        /// </summary>
        iodhfh Defines { get; set; }
        IMagickGeometry ExtractArea { get; set; }
        int? FrameCount { get; set; }
        int? FrameIndex { get; set; }
        int? Height { get; set; }
        bool SyncImageWithExifProfile { get; set; }
        bool SyncImageWithTiffProperties { get; set; }
        int? Width { get; set; }
    }
}
