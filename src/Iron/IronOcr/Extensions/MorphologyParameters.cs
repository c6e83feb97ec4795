/*
 * Settings for a morphology operation. The constructor presets the composite channel, one
 * iteration and empty kernel arguments, and leaves Kernel, Method, UserKernel, ConvolveBias and
 * ConvolveScale at their defaults for callers to set.
 */
namespace IronOcr.Extensions
{
    internal sealed class MorphologyParameters : IMorphologyParameters
    {
        public MorphologyParameters()
        {
            Channels = ChannelTypes.Composite;
            Iterations = 1;
            KernelArguments = string.Empty;
        }

        public ChannelTypes Channels { get; set; }

        public Percentage? ConvolveBias { get; set; }

        public ImageGeometry ConvolveScale { get; set; }

        public int Iterations { get; set; }

        public KernelType Kernel { get; set; }

        public string KernelArguments { get; set; }

        public MorphologyMethodType Method { get; set; }

        public string UserKernel { get; set; }
    }
}
