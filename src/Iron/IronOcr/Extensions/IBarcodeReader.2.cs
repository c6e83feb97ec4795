/*
 * Decodes an image of type T into one iodhzf or an iodhzf array.
 */
namespace IronOcr.Extensions
{
    internal interface IBarcodeReader<T>
    {
        iodhzf Decode(T barcodeImage);
        iodhzf[] DecodeMultiple(T barcodeImage);
    }
}
