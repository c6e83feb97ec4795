/*
 * Settings filter with optional integer radius and sigma, passing its base a MagickFormat cast
 * from Constants.
 */
namespace IronOcr.Extensions
{
    using ImageMagick;

    sealed class Sharpen  : SettingsFilter
    {

        public int? radius { get; set; }
        public int? sigma { get; set; }

        public Sharpen() : base((MagickFormat)Constants.Get(29))
        {
        }

    }

}
