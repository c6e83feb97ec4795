/*
 * Holds one digest algorithm and creates a new iodeed on every wguxer call, passing through that
 * call's direction and parameters.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodeee : iodeec
    {
        private readonly iodewc digestAlgorithm;
        internal iodeee(iodewc digestAlgorithm)
        {
            this.digestAlgorithm = digestAlgorithm;
        }
        object iodeec.wguxer(bool forSigning, ioddrd parameters)
        {
            return new iodeed(forSigning, parameters, digestAlgorithm);
        }
    }
}
