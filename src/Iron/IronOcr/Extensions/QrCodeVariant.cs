/*
 * QRCode (0) is the default; MicroQRCode is 1.
 */
namespace IronOcr.Extensions
{
    internal enum QrCodeVariant
    {
        QRCode = 0,
        MicroQRCode = 1,
    }
}
