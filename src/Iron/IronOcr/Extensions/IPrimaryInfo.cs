/*
 * Read-only X, Y and Z doubles.
 */
namespace IronOcr.Extensions
{
    internal interface IPrimaryInfo
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
    }
}
