/*
 * Encoding half of IBarcodeWriter: same Format, Options, Encoder and Encode, without the Bitmap
 * Write methods.
 */
using IronOcr.Extensions;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
    internal interface IBarcodeWriterGeneric
    {
        BarcodeFormat Format { get; set; }
        EncodingOptions Options { get; set; }
        iodhzm Encoder { get; set; }
        iodifi Encode(string contents);
    }
}
