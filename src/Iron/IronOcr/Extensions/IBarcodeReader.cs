/*
 * Reader contract offering three input forms, a System.Drawing Bitmap, a raw byte buffer or an
 * iodhza, each with single and multiple decoding, plus two result events and ZXing
 * DecodingOptions.
 */
using IronOcr.Extensions;
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace IronOcr.Extensions
{
    internal interface IBarcodeReader
    {
        iodhzf Decode(Bitmap barcodeBitmap);
        event Action<iodhzh> ResultPointFound;
        event Action<iodhzf> ResultFound;
        DecodingOptions Options { get; set; }
        /// <summary>
        /// The byte buffer is paired with its width, height and an iodhzj.BitmapFormat.
        /// </summary>
        iodhzf Decode(byte[] rawRgb, int width, int height, iodhzj.BitmapFormat format);
        iodhzf Decode(iodhza luminanceSource);
        iodhzf[] DecodeMultiple(Bitmap barcodeBitmap);
        iodhzf[] DecodeMultiple(byte[] rawRgb, int width, int height, iodhzj.BitmapFormat format);
        iodhzf[] DecodeMultiple(iodhza luminanceSource);
    }
}
