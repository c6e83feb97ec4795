/*
 * Converts a drawing Rectangle to a NativeRectangle after first converting it to a measurement
 * unit chosen from resources.
 */
namespace Iron.Ocr.Extensions
{
    internal static class RectangleExtensions    
    {
        internal static NativeRectangle ToNativeRectangle(this EvtaLiaware.Drawing.Rectangle rectangle)
        {
            // A null rectangle maps to null instead of throwing.
            if (rectangle is null)
            {
                return null;
            }

            var pointsRectangle = rectangle?.ConvertTo((EvtaLiaware.Drawing.MeasurementUnits)NumberResources.Get(4), NumberResources.Get(161));
            return new NativeRectangle(
                pointsRectangle.X,
                pointsRectangle.Y,
                pointsRectangle.Width,
                pointsRectangle.Height);
        }
    }
}
