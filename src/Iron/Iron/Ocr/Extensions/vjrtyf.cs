/*
 * Converts a Rectangle to pixel units and wraps its X, Y, width and height in a vjrtyg; null stays
 * null.
 */
using EvtaLiaware.Drawing;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal static class vjrtyf
{
    internal static vjrtyg osncvc(this EvtaLiaware.Drawing.Rectangle bnhemi)
    {
        if (bnhemi is null)
            return null;
        var struc = bnhemi.ConvertTo(MeasurementUnits.Pixels, 162);
        return new vjrtyg(struc.X, struc.Y, struc.Width, struc.Height);
    }
}
