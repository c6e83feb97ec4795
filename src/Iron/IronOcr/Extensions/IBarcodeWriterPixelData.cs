/*
 * Writes a string or an iodifi into an iodiac.lqfrxq value.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal interface IBarcodeWriterPixelData
    {
        iodiac.lqfrxq Write(string contents);
        iodiac.lqfrxq Write(iodifi matrix);
    }
}
