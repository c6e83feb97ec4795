/*
 * Same decode members, events and Options as IBarcodeReader minus the Bitmap overloads, so this
 * contract needs no System.Drawing reference; unlike the other reader interfaces it is declared
 * public.
 */
using IronOcr.Extensions;
using System;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
    public interface IBarcodeReaderGeneric
    {
        event Action<iodhzh> ResultPointFound;
        event Action<iodhzf> ResultFound;
        DecodingOptions Options { get; set; }
        iodhzf Decode(byte[] rawRgb, int width, int height, iodhzj.BitmapFormat format);
        iodhzf Decode(iodhza luminanceSource);
        iodhzf[] DecodeMultiple(byte[] rawRgb, int width, int height, iodhzj.BitmapFormat format);
        iodhzf[] DecodeMultiple(iodhza luminanceSource);
    }
}
