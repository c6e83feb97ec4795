/*
 * Decoder for either QrCodeVariant, optionally guided by ZXing DecodeHintType hints, with a
 * separate Reset call.
 */
using IronOcr.Extensions;
using System.Collections.Generic;
using ZXing;

namespace IronOcr.Extensions
{
    internal interface IQrCodeDecoder
    {
        iodhzf Decode(QrCodeVariant variant);
        iodhzf Decode(QrCodeVariant variant, IDictionary<DecodeHintType, object> hints);
        void Reset();
    }
}
