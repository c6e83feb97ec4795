/*
 * Converts a drawing Rectangle to an oxyjai after converting it to units chosen by runtime lookup,
 * returning null for null input.
 */
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal static class RectangleExtensions
    {
        internal static oxyjai ToInternalRectangle( this Rectangle original )
        {
            // The cast to object tests the reference itself, skipping any overloaded equality
            // operator.
            if ( (object)original == null )
            {
                return null;
            }

            var _converted = original?.ConvertTo(
                (MeasurementUnits)IronEngine.Internal.Runtime.oxyjch.gvdrlk(4),
                IronEngine.Internal.Runtime.oxyjch.gvdrlk(1119) );

            return new oxyjai( _converted.X, _converted.Y,
                _converted.Width, _converted.Height );
        }
    }
}
