/*
 * Settings filter with one nullable enabled flag, which Process turns into at most one argument.
 */
namespace IronOcr.Extensions
{
    using System.Collections.Generic;
    using ImageMagick;



    sealed class raiseImageQualityToMinimumQuality : SettingsFilter
    {

        public bool? enabled { get; set; }


        public raiseImageQualityToMinimumQuality() : base((MagickFormat)Constants.Get(124))
        {
        }

        /// <summary>
        /// Yields nothing while enabled is null, so an unset flag adds no argument, but an explicit
        /// false still yields one.
        /// </summary>
        public override IEnumerable<FilterArgument> Process
        {
            get
            {
                if (enabled.HasValue)
                {
                    yield return CreateArgument("", enabled.Value);
                }
            }
        }

    }

}
