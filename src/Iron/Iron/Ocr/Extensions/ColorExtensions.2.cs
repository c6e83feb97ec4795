/*
 * Converts a drawing Color to an oxyjag, passing red, green, blue and alpha in that order.
 */
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal static class ColorExtensions
    {
        internal static oxyjag ToInternalColor( this Color original )
        {
            return new oxyjag( original.R, original.G,
                original.B, original.A );
        }
    }
}
