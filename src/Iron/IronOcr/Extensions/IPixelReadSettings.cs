/*
 * ReadSettings has no setter, so callers change it in place rather than replacing it.
 */
namespace IronOcr.Extensions
{
    internal interface IPixelReadSettings<TQuantumType> where TQuantumType : struct
    {
        string Mapping { get; set; }
        iodhhe StorageType { get; set; }
        IMagickReadSettings<TQuantumType> ReadSettings { get; }
    }
}
