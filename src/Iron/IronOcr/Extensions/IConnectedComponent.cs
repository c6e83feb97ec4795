/*
 * Read-only box, area, centroid and color of one component; ToGeometry turns it into an
 * IMagickGeometry, optionally with an extent.
 */
namespace IronOcr.Extensions
{
    internal interface IConnectedComponent<TQuantumType> where TQuantumType : struct
    {
        int Area { get; }
        iodhnm Centroid { get; }
        iodhfe<TQuantumType> Color { get; }
        int Height { get; }
        int Id { get; }
        int Width { get; }
        int X { get; }
        int Y { get; }

        IMagickGeometry ToGeometry();
        IMagickGeometry ToGeometry(int extent);
    }
}
