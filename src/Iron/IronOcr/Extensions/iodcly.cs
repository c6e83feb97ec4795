/*
 * Checks a signature over a byte array using an encoded key string. The key string is decoded and
 * parsed into key parameters for the verifier, the data is hashed into a fixed-size buffer, and
 * that hash and the signature are compared.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodcly
    {
        public iodcly()
        {
        }

        public bool cllmpn(string encodedKey, byte[] data, byte[] signature)
        {
            var decoder = new iodcrf();
            byte[] keyBytes = decoder.nfwqaq(encodedKey);
            iodclp key = iodclq.fufpfq(keyBytes);
            var keyParameters = new iodcwh(key.tusjft.xvsvcl(keyBytes), key.tusjfu);

            var verifier = new iodcvt();
            verifier.kbxjdr(iodiil.agynah(1) != 0, keyParameters);

            var digest = new iodcwv();
            digest.ybkjlb(data, iodiil.agynah(1), data.Length);
            var hash = new byte[iodiil.agynah(3)];
            digest.ybkjlc(hash, iodiil.agynah(1));

            // A second value from the parsed key is decoded with the same decoder and passed to
            // the verifier along with the hash and signature.
            return verifier.kbxjdt(hash, new iodcsq(decoder.nfwqaq(key.tusjfv)), new iodcsq(signature));
        }
    }
}
