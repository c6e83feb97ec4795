/*
 * One colored point: X and Y doubles with an iodhfe color.
 */
namespace IronOcr.Extensions
{
    internal interface ISparseColorArg<TQuantumType> where TQuantumType : struct
    {
        double X { get; set; }
        double Y { get; set; }
        iodhfe<TQuantumType> Color { get; set; }
    }
}
