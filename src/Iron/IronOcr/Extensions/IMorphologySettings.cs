/*
 * Morphology settings naming a kernel two ways, as a UserKernel string or an iodhgt Kernel with
 * arguments; ConvolveBias is nullable.
 */
namespace IronOcr.Extensions
{
    internal interface IMorphologySettings 
    {
        iodhfr Channels { get; set; }
        iodhnl? ConvolveBias { get; set; }
        IMagickGeometry ConvolveScale { get; set; }
        int Iterations { get; set; }
        iodhgp Method { get; set; }
        string UserKernel { get; set; }
        iodhgt Kernel { get; set; }
        string KernelArguments { get; set; }
    }
}
