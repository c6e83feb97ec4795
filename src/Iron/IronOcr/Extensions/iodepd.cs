/*
 * Wraps a content key under a preset key-encryption key and packages the result with its algorithm
 * identifiers. All three setters should run before smwvkj, which picks a wrapper from the stored
 * OID, fills a fresh IV from the caller's random source, encrypts the key bytes, then records the
 * OID and IV in a sequence beside the derivation algorithm.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodepd : iodepi
    {
        private iodexw keyDerivationAlgorithm;
        private iodecl keyEncryptionKey;
        private string keyEncryptionKeyOid;
        internal iodepd() { }
        internal iodexw jgkbof { set { keyDerivationAlgorithm = value; } }
        internal iodecl jgkbog { set { keyEncryptionKey = value; } }
        internal string jgkboh { set { keyEncryptionKeyOid = value; } }
        public iodfix smwvkj(iodecl bjhp, ioddhy bjhq)
        {
            byte[] keyBytes = bjhp.nkwtwc();
            // The wrapper name is looked up from the stored OID, so jgkboh must be set first.
            string wrapperName = helper.fpwwhp(keyEncryptionKeyOid);

            ioddsc wrapper = helper.fpwwho(wrapperName);
            // The IV length depends on whether the wrapper name matches one fixed name.
            byte[] iv = new byte[iodddh.yadiyf(wrapperName, iodiio.agynar("\uF0A3\uF0A2\uF0B4\uF0A2\uF0A3\uF0A2", 61574)) ? iodiil.agynah(9) : iodiil.agynah(13)];
            // A new IV is drawn on every call, so repeated calls give different output.
            bjhq.NextBytes(iv);
            ioddrd parameters = new iodect((ioddrd)keyEncryptionKey, iv);
            wrapper.yvjytx(iodiil.agynah(0) != 0, new iodecu(parameters, bjhq));

            // The whole key array is wrapped, starting at the offset agynah(1) yields.
            iodeuj encryptedKey = new iodewd(wrapper.yvjyty(keyBytes, iodiil.agynah(1), keyBytes.Length));

            iodeud[] sequenceItems = new iodeud[iodiil.agynah(11)];
            sequenceItems[iodiil.agynah(1)] = new iodewc(keyEncryptionKeyOid);
            sequenceItems[iodiil.agynah(0)] = new iodewd(iv);
            iodewh sequence = new iodewh(sequenceItems);
            iodexw keyEncryptionAlgorithm = new iodexw(iodfcq.mllwtu, (iodeud)sequence);
            return new iodfix(new iodfiu(keyDerivationAlgorithm, keyEncryptionAlgorithm, encryptedKey));
        }
        private static readonly iodenx helper = iodenx.xdivio;
    }
}
