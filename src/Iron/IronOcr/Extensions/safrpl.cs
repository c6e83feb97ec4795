/*
 * Checks a request's ZXing barcode format and text, returning null unless the format is one of
 * four accepted values and the text passes the base-class check, then pairs the text with its
 * encoded form.
 */
namespace IronOcr.Extensions
{
    internal sealed class safrpl : IronOcr.Extensions.safrpm
    {
        public override IronOcr.Extensions.safrpi wxjewg(IronOcr.Extensions.safrhw request)
        {
            ZXing.BarcodeFormat format = request.qwejxf;
            // Any other format returns null, so callers must handle a null result.
            if ((int)format != IronOcr.Extensions.safrrc.hkaley(59)
                && (int)format != IronOcr.Extensions.safrrc.hkaley(63)
                && (int)format != IronOcr.Extensions.safrrc.hkaley(19)
                && (int)format != IronOcr.Extensions.safrrc.hkaley(56))
            {
                return null;
            }
            string text = request.qwejxf;
            if (text == null) { return null; }
            if (!IronOcr.Extensions.safrpm.pymwtu(text, text.Length)) { return null; }
            string encoded;
            // Only the first format at one exact length goes through tusshu; other accepted input
            // is used unchanged.
            if ((int)format == IronOcr.Extensions.safrrc.hkaley(59) && text.Length == IronOcr.Extensions.safrrc.hkaley(17))
            {
                encoded = IronOcr.Extensions.safrlx.tusshu(text);
            }
            else
            {
                encoded = text;
            }
            return new IronOcr.Extensions.safrpk(text, encoded);
        }
    }
}
