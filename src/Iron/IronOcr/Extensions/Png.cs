/*
 * Three static helpers each wrap the given iodgrj in a new iodgtu and call bcelxo on it before
 * reading a result. PutPixels32 returns bcelxj's bytes, GetPixels32 combines bcelxk's output with
 * bcelxj into an iodgfz, and GetFormatVersion returns bcelxn.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class Png
    {
        public static byte[] PutPixels32(iodgrj image)
        {
            // Any exception from construction, bcelxo or bcelxj is swallowed, so callers get null
            // rather than an error.
            try
            {
                var encoder = new iodgtu(image);
                encoder.bcelxo();
                return encoder.bcelxj(iodiil.agynah(0) != 0);
            }
            catch
            {
                // Ignore errors
                return null;
            }
        }

        public static iodgfx GetPixels32(iodgrj image, int sizeBytes)
        {
            // Rejects sizeBytes below the bound from iodiil.agynah(0) before any iodgtu is
            // created.
            if ((sizeBytes < iodiil.agynah(0)))
            {
                throw new ArgumentException(iodiio.agynar(string.Empty, 58296));
            }

            var deco = new iodgtu(image);
            deco.bcelxo();
            iodgtu.rfelmm outImage = deco.bcelxk(sizeBytes);

            // The same boolean, true when iodiil.agynah(0) is nonzero, goes to both rruykr and
            // bcelxj.
            return new iodgfz(outImage.ymwrdh, outImage.ymwrdg, outImage.rruykr(iodiil.agynah(0) != 0), deco.bcelxj(iodiil.agynah(0) != 0));
        }

        public static int GetFormatVersion(iodgrj image)
        {
            var decoder = new iodgtu(image);
            decoder.bcelxo();
            return decoder.bcelxn();
        }
    }
}
