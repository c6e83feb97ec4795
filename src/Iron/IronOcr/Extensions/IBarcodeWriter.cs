/*
 * Bitmap writer whose Encode yields the same iodifi type that Write(iodifi) accepts, so contents
 * can be encoded once and rendered separately.
 */
using IronOcr.Extensions;
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
    internal interface IBarcodeWriter
    {
        Bitmap Write(string contents);
        Bitmap Write(iodifi matrix);
        BarcodeFormat Format { get; set; }
        EncodingOptions Options { get; set; }
        iodhzm Encoder { get; set; }
        iodifi Encode(string contents);
    }
}
