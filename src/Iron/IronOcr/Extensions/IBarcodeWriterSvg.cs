/*
 * Writes a string or an iodifi into an iodiaa value.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal interface IBarcodeWriterSvg
    {
        iodiaa Write(string contents);
        iodiaa Write(iodifi matrix);
    }
}
