/*
 * Builds encrypted envelopes from queued requests, one per request, and caches each result. An
 * iodgqa pairs a certificate-bearing ioddbx with an integer tag, and holds the encoded bytes once
 * they exist. iodgqb makes one random nonce per instance and keeps requests in insertion order.
 * For each request it builds a small payload from the nonce prefix and the tag, and encrypts that
 * payload under a fresh random content key. It then wraps that key with the certificate's public
 * key and serializes the whole envelope. lnvayl runs this over the queued requests and gathers the
 * decoded envelopes into one collection.
 */
using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal sealed class iodgqa
    {
        /// <summary>
        /// Null until iodgqb.lnvayk first encodes this request; after that, it holds the cached
        /// envelope bytes.
        /// </summary>
        private byte[] data;

        private readonly ioddbx parent;

        private readonly int tag;

        public iodgqa(ioddbx parent, int tag)
        {
            this.parent = parent;
            this.tag = tag;
        }

        /// 
        /// 	Get or set the Binary Data For this 
        /// 	request.
        /// 
        protected internal byte[] dxliym
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        /// 
        /// 	Get the Parent Data For this request
        /// 
        public ioddbx dxliyn
        {
            get
            {
                return parent;
            }
        }

        /// 
        /// 	Gets the Tag
        /// 
        public int dxliyo
        {
            get
            {
                return tag;
            }
        }
    }
    internal sealed class iodgqb
    {
        private const int Limit = 20;

        private readonly System.Collections.ArrayList requests;

        private readonly byte[] nonce;

        public iodgqb()
        {
            // Created once, so every envelope from this instance carries the same nonce prefix.
            nonce = iodgti.igreqt(iodiil.agynah(3));
            requests = new System.Collections.ArrayList();
        }

        private iodfim CreateRecipientInfo(ioddbx certificate, byte[] contentKey)
        {
            // The certificate is re-parsed from its encoded bytes to get the key algorithm and the
            // issuer and serial pair that name the recipient.
            iodeug input = new iodeug(new System.IO.MemoryStream(certificate.brrcnx()));
            iodezu structure = iodezu.axncge(input.shjmgs());
            iodexw keyAlgorithm = structure.lbwiyn.qhqpyd;
            iodfih issuerAndSerial;
            issuerAndSerial = new iodfih(structure.lbwiyj, structure.lbwiyh.jlllwx);
            ioddqz cipher = ioddhp.ufbnhl(keyAlgorithm.vvdvau);
            // The cipher is keyed with the certificate's key, so only the holder of the matching
            // private key can recover the content key.
            cipher.ymbaav(iodiil.agynah(0) != 0, certificate.brrcog());
            byte[] buffer = new byte[iodiil.agynah(1562)];
            int length = cipher.ymbabf(contentKey, buffer, iodiil.agynah(1));
            byte[] encrypted = new byte[length];
            // The cipher writes into an oversized buffer and reports how many bytes it produced,
            // so only that many are kept.
            System.Array.Copy(buffer, iodiil.agynah(1), encrypted, iodiil.agynah(1), length);
            iodewd encryptedKey = new iodewd(encrypted);
            return new iodfim(new iodfiw(issuerAndSerial), keyAlgorithm, encryptedKey);
        }

        private iodeui CreateEnvelope(byte[] content, ioddbx certificate)
        {
            string algorithmName = iodiio.agynar("", 61496);
            byte[] buffer = new byte[iodiil.agynah(49)];
            iodewc algorithmId = new iodewc(algorithmName);
            // A new random content key is made for each envelope and never stored, so each call
            // yields different ciphertext.
            byte[] contentKey = iodgti.igreqt(iodiil.agynah(13));
            ioddqz cipher = ioddhp.ufbnhl(algorithmId);
            iodecl keyParameter = new iodecl(contentKey);
            // The IV length comes from the cipher itself. The IV is also stored in the algorithm
            // parameters so a reader can decrypt.
            byte[] iv = iodgti.igreqt(cipher.ymbaaw());
            iodect parameters = new iodect((ioddrd)keyParameter, iv);
            cipher.ymbaav(iodiil.agynah(0) != 0, parameters);
            int length = cipher.ymbabf(content, buffer, iodiil.agynah(1));
            byte[] encrypted = new byte[length];
            System.Array.Copy(buffer, iodiil.agynah(1), encrypted, iodiil.agynah(1), length);
            iodewd encryptedContent = new iodewd(encrypted);
            // The content key used above is passed on so it can be wrapped for the single
            // recipient.
            iodewk recipients = new iodewk(new iodfix(CreateRecipientInfo(certificate, contentKey)));
            iodeue vector = new iodeue();
            vector.jsdnoo(new iodevz(iodiil.agynah(146)));
            vector.jsdnoo(new iodewd(iv));
            iodewh algorithmParameters = new iodewh(vector);
            iodexw algorithm = new iodexw(algorithmId, algorithmParameters);
            iodfib encryptedInfo = new iodfib(iodfcq.mllwso, algorithm, (iodeuj)encryptedContent);
            // The two optional parts of the envelope are left null.
            iodfie envelope = new iodfie((iodfip)null, (iodeuo)recipients, encryptedInfo, (iodeuo)null);
            return new iodfhz(iodfcq.mllwsq, envelope).yyvtja();
        }

        protected internal byte[] lnvayi()
        {
            // A copy is returned so callers cannot change the nonce shared by later envelopes.
            return (byte[])nonce.Clone();
        }

        public void lnvayj(iodgqa request)
        {
            requests.Add(request);
        }

        public byte[] lnvayk(int index)
        {
            // An out-of-range index throws from the ArrayList.
            iodgqa request = (iodgqa)requests[index];
            byte[] result = request.dxliym;
            // A cached result is returned as is, so repeated calls give the same array instance.
            if (result != null)
            {
                return result;
            }

            ioddbx certificate = request.dxliyn;
            int tag = request.dxliyo;
            int selector = iodiil.agynah(6);
            // The tag is folded into one int. Its bytes are then placed at fixed payload positions
            // after the nonce prefix.
            int value = ((tag | ((selector == iodiil.agynah(6)) ? iodiil.agynah(4229) : iodiil.agynah(224))) & iodiil.agynah(80)) + iodiil.agynah(0);
            byte[] payload = new byte[iodiil.agynah(47)];
            byte byte0 = (byte)value;
            byte byte1 = (byte)(value >> iodiil.agynah(9));
            byte byte2 = (byte)(value >> iodiil.agynah(13));
            byte byte3 = (byte)(value >> iodiil.agynah(47));
            System.Array.Copy(nonce, iodiil.agynah(1), payload, iodiil.agynah(1), iodiil.agynah(3));
            payload[iodiil.agynah(94)] = byte0;
            payload[iodiil.agynah(92)] = byte1;
            payload[iodiil.agynah(90)] = byte2;
            payload[iodiil.agynah(3)] = byte3;
            iodeui envelope = CreateEnvelope(payload, certificate);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            new iodewf(stream).flwwvv(envelope);
            result = stream.ToArray();
            // Cached on the request, so later calls skip the encryption step.
            request.dxliym = result;
            return result;
        }

        public iodgnr lnvayl()
        {
            int c = default(int);
            iodgnr a = new iodgnr();
            byte[] b = null;
            for (c = iodiil.agynah(1); c < requests.Count; c += iodiil.agynah(0))
            {
                // If any request fails to encode or decode, the collection is discarded and the
                // method returns null.
                try
                {
                    b = lnvayk(c);
                    a.mbmhea(new iodgpf(iodgny.jjyfyg(b)));
                }
                catch
                {
                    a = null;
                }
            }

            return a;
        }

        public int lnvaym()
        {
            return requests.Count;
        }
    }

}
