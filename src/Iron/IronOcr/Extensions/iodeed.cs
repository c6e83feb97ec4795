/*
 * Builds an engine from the given digest algorithm, sets it up once for the direction chosen by
 * forSigning, and sends byte ranges through its vultqq, wrapping each result in ioddsg. wchbsh
 * exposes a fixed identifier tree derived from the digest.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodeed : ioddro, ioddrn
    {
        private readonly iodexw algorithmDetails;
        private readonly ioddqu engine;
        public iodeed(bool forSigning, ioddrd parameters, iodewc digestAlgorithm)
        {
            iodexw hashAlgorithm = new iodexw(digestAlgorithm, iodewa.okmkkv);
            // The same hashAlgorithm identifier is used twice: directly, and again nested inside
            // the second iodexw under iodfcq.mllwrg.
            algorithmDetails = new iodexw(iodfcq.mllwrf, new iodfct(hashAlgorithm, new iodexw(iodfcq.mllwrg, hashAlgorithm), iodfct.okmkze));
            engine = new iodejz(new iodeje(), ioddhq.kebudw(digestAlgorithm));
            // Each instance serves only the direction fixed here.
            engine.vultqn(forSigning, parameters);
        }
        public object wchbsh
        {
            get
            {
                return algorithmDetails;
            }
        }
        public ioddqy wjuukd(byte[] input, int offset, int length)
        {
            return new ioddsg(engine.vultqq(input, offset, length));
        }
        /// <summary>
        /// Covers the whole array from offset 0.
        /// </summary>
        public ioddqy wjuuke(byte[] input)
        {
            return new ioddsg(engine.vultqq(input, 0, input.Length));
        }
    }
}
