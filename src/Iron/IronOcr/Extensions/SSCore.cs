/*
 * Creates, serializes, signs with and verifies keys, all driven by the bperzq value held in
 * `tier`. dpqsgi builds a key pair and turns both keys into text through bpesfg. dpqsgg and dpqsgh
 * pack and unpack that text with a tier id. dpqsgj and dpqsgk hash a message and sign or check it
 * using tier parameters. Because dpqsgh replaces `tier` with the one named in the data, sign and
 * verify calls made after it use that tier.
 */
using System;
using System.Linq;
using System.IO;
namespace IronOcr.Extensions
{
    internal sealed class bpesfd
    {
        /// <summary>
        /// Made once per instance and used only by dpqsgi; signing uses bpesfe instead.
        /// </summary>
        private bpesit random;
        private bperzq tier;
        public bperzq hjrgsk
        {
            get { return tier; }
        }
        public bpesfd(bperzq tierInfo)
        {
            random = new bpesit();
            tier = tierInfo;
        }
        /// <summary>
        /// Writes a little-endian Int16 tier id, then an Int32 length and the bytes of pnrkvy, then
        /// the same for pnrkvz only when it is non-empty. For example, a 3-byte first block and no
        /// second block give 2 + 4 + 3 = 9 bytes.
        /// </summary>
        public byte[] dpqsgg(bpesfc keyPair)
        {
            var ms = new System.IO.MemoryStream();
            using (var writer = new System.IO.BinaryWriter(ms))
            {
                writer.Write((Int16)tier.rkbhaw);
                bpesfg sExtSecurity = new bpesfg();
                byte[] data = sExtSecurity.ydwkeu(keyPair.pnrkvy);
                writer.Write((Int32)data.Length);
                writer.Write(data);
                if (!string.IsNullOrEmpty(keyPair.pnrkvz))
                {
                    byte[] data2 = sExtSecurity.ydwkeu(keyPair.pnrkvz);
                    writer.Write((Int32)data2.Length);
                    writer.Write(data2);
                }
            }
            // MemoryStream.ToArray still works after the writer has closed the stream.
            return ms.ToArray();
        }
        /// <summary>
        /// Reads the layout written by dpqsgg and, as a side effect, resets `tier`.
        /// </summary>
        public bpesfc dpqsgh(byte[] data)
        {
            var sExt = new bpesfc();
            var stream = new System.IO.MemoryStream(data);
            using (var reader = new System.IO.BinaryReader(stream))
            {
                bperzx tierId = (bperzx)reader.ReadInt16();
                bpesfg sExtSecurity = new bpesfg();
                tier = bperzr.huwjbd(tierId);
                int dLen = reader.ReadInt32();
                byte[] decData = new byte[dLen];
                reader.Read(decData, 0, dLen);
                sExt.pnrkvy = sExtSecurity.ydwkev(decData);
                // Bytes left after the first block mean dpqsgg wrote a second one; otherwise
                // pnrkvz keeps the value a new bpesfc gives it.
                if (stream.Position < data.Length)
                {
                    int eLen = reader.ReadInt32();
                    byte[] encData = new byte[eLen];
                    reader.Read(encData, 0, eLen);
                    sExt.pnrkvz = sExtSecurity.ydwkev(encData);
                }
            }
            return sExt;
        }
        /// <summary>
        /// Uses tier.rkbhaz and the instance random, storing the private key as text in pnrkvz and
        /// the public key as text in pnrkvy.
        /// </summary>
        public bpesfc dpqsgi()
        {
            var generator = new bpeskn();
            var generationParams = new bpeskf(tier.rkbhaz, random);
            generator.wxnffv(generationParams);
            var keyPair = generator.wxnffw();
            var ext = new bpesfc();
            var sExtSecurity = new bpesfg();
            var privateKey = (bpeskh)keyPair.axbfse;
            ext.pnrkvz = sExtSecurity.ydwkev(privateKey.xbywgn.exvphu());
            var publicKey = (bpeski)keyPair.axbfsd;
            ext.pnrkvy = sExtSecurity.ydwkev(publicKey.wlisnu.wuwvip());
            return ext;
        }
        public byte[] dpqsgj(string privateKeyText, byte[] message)
        {
            if (privateKeyText == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57680), bpeusp.vskuhm(198)));
            if (privateKeyText.Length == 0)
                throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 57680), bpeusp.vskuhm(198)));
            var sExtSecurity = new bpesfg();
            var privateKey = new bpeskh(new bpesgr(sExtSecurity.ydwkeu(privateKeyText)), tier.rkbhaz);
            // The randomness given to the signer is exactly the tier.rkbhax bytes, handed out in
            // order, so the same key and message always give the same signature.
            bpesit fixedRandom = bpesfe.xgyogs(new byte[][] { tier.rkbhax });
            var keyParams = new bpeskd(privateKey, fixedRandom);
            var signer = new bpesju();
            signer.mpxqby(true, keyParams);
            var digest = new bpeskw();
            digest.udxppx(message, 0, message.Length);
            byte[] hash = new byte[bpeusp.vskuhm(8)];
            digest.udxppy(hash, 0);
            bpesgr[] signature = signer.mpxqbz(hash);
            // The first component must match tier.rkbhba; only the second is returned, and dpqsgk
            // rebuilds the first from the tier.
            if (sExtSecurity.ydwkev(signature[0].exvphu()) != tier.rkbhba)
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59784), bpeusp.vskuhm(342)));
            return signature[1].exvphu();
        }
        public bool dpqsgk(string publicKeyText, byte[] message, byte[] signature)
        {
            if (publicKeyText == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60643), bpeusp.vskuhm(1145)));
            if (publicKeyText.Length == 0)
                throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 60643), bpeusp.vskuhm(1145)));
            if (message == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57694), bpeusp.vskuhm(1146)));
            if (signature == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61461), bpeusp.vskuhm(1147)));
            {
                var sExt = new bpesfg();
                // tier.rkbhay turns the decoded key bytes into the value bpeski needs.
                var publicKey = new bpeski(tier.rkbhay.mckdbl(sExt.ydwkeu(publicKeyText)), tier.rkbhaz);
                var signer = new bpesju();
                signer.mpxqby(false, publicKey);
                var digest = new bpeskw();
                digest.udxppx(message, 0, message.Length);
                byte[] hash = new byte[bpeusp.vskuhm(8)];
                digest.udxppy(hash, 0);
                // The signer was set up with false for checking; the first component comes from
                // tier.rkbhba and the second is the given signature.
                return signer.mpxqca(hash, new bpesgr(sExt.ydwkeu(tier.rkbhba)), new bpesgr(signature));
            }
        }
    }
    /// <summary>
    /// A bpesit that replays a fixed byte buffer instead of producing fresh random bytes.
    /// </summary>
    internal sealed class bpesfe : bpesit
    {
        private byte[] data;
        private int position;
        private bpesfe(byte[] seed)
        {
            data = seed;
        }
        /// <summary>
        /// Joins the seed arrays in the order given into one buffer, with `position` starting at 0.
        /// </summary>
        public static bpesfe xgyogs(params byte[][] seeds)
        {
            var ms = new System.IO.MemoryStream();
            for (int j = 0; j < seeds.Length; ++j)
            {
                try
                {
                    byte[] buf = seeds[j];
                    ms.Write(buf, 0, buf.Length);
                }
                catch (IOException)
                {
                    throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 61512), bpeusp.vskuhm(1148)));
                }
            }
            return new bpesfe(ms.ToArray());
        }
        /// <summary>
        /// Copies the next buf.Length bytes and advances. With a 10-byte buffer, two 4-byte
        /// requests take bytes 0–3 and 4–7, and a third makes Array.Copy throw because only 2 bytes
        /// remain.
        /// </summary>
        public override void NextBytes(byte[] buf)
        {
            Array.Copy(data, position, buf, 0, buf.Length);
            position += buf.Length;
        }
        public override void NextBytes(byte[] buf, int off, int len)
        {
            Array.Copy(data, position, buf, off, len);
            position += len;
        }
    }
}
