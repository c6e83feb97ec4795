/*
 * Verifies a signature over a byte array by decoding a string key into a public key, hashing the
 * data, and passing the hash, the signature and a further decoded key field to a verifier.
 */
namespace IronOcr.Extensions
{
    internal sealed class bperzz
    {
        public bool dpagkk(string encodedKey, byte[] data, byte[] signature)
        {
            bpesfg decoder = new bpesfg();
            byte[] keyBytes = decoder.ydwkeu(encodedKey);
            bperzq keyInfo = bperzr.huwjbe(keyBytes);
            // The same decoded bytes both select the key description and supply the key material
            // extracted through it.
            bpeski publicKey = new bpeski(keyInfo.rkbhay.mckdbl(keyBytes), keyInfo.rkbhaz);

            bpesju verifier = new bpesju();
            verifier.mpxqby(bpeusp.vskuhm(2) != 0, publicKey);
            bpeskw digest = new bpeskw();
            digest.udxppx(data, bpeusp.vskuhm(2), data.Length);
            byte[] hash = new byte[bpeusp.vskuhm(8)];
            digest.udxppy(hash, bpeusp.vskuhm(2));
            return verifier.mpxqca(hash, new bpesgr(decoder.ydwkeu(keyInfo.rkbhba)), new bpesgr(signature));
        }
    }
}
