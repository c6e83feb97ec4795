/*
 * Declares a settings filter that holds optional rotation flags and an orientation value, and
 * passes its base a MagickFormat cast from a Constants value.
 */
namespace IronOcr.Extensions
{
    using ImageMagick;


    
    
    sealed class RotateRightAngle  : SettingsFilter
    {

        public bool? canrotateright90 { get; set; }
        public Orientiation? Orientation { get; set; }
        public bool? caRotateLeft90 { get; set; }
        public bool? RotateInvert { get; set; }

        public RotateRightAngle() : base((MagickFormat)Constants.Get(10))
        {
        }

    }
}
