/*
 * Exposes a line and position pair alongside HasLineInfo.
 */
namespace IronOcr.Extensions
{
    internal interface IJsonLineInfo
    {
        bool HasLineInfo();
        int LineNumber { get; }
        int LinePosition { get; }
    }
}
