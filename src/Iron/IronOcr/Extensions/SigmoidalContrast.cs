/*
 * Sequence settings filter whose Process property yields arguments for amount, channels, points
 * and weights, always in that order, and leaves out any that are unset.
 */
namespace IronOcr.Extensions
{
    using System.Collections.Generic;
    using ImageMagick;

    sealed class SigmoidalContrast  : SequenceSettingsFilter
    
    {

        public int? amount { get; set; }
        public MagickChannels? channels { get; set; }
        public IEnumerable<float> points { get; set; }
        public IEnumerable<float> weights { get; set; }

        public SigmoidalContrast() : base((MagickFormat)Constants.Get(29))
        {
        }

            /// <summary>
            /// The iterator runs each time Process is enumerated, so it reads the property values
            /// at enumeration time, not when the filter is built.
            /// </summary>
            public override IEnumerable<FilterArgument> Process
            {
                get
                {
                    if (amount.HasValue)
                    {
                        yield return CreateArgument("", amount.Value);
                    }

                    if (channels.HasValue)
                    {
                        yield return CreateArgument<MagickChannels>("", channels.Value);
                    }

                    // Points and weights go to CreateArgument even when they are null, and the
                    // result is yielded only if it is non-null.
                    var pointsArgument = CreateArgument<float>("", points);
                    if (pointsArgument != null)
                    {
                        yield return pointsArgument;
                    }

                    var weightsArgument = CreateArgument<float>("", weights);
                    if (weightsArgument != null)
                    {
                        yield return weightsArgument;
                    }
                }
            }

    }

    
}
