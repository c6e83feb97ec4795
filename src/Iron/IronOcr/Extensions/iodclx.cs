/*
 * Wraps a key pair, held as a public and a private key text plus an iodcrc built from parameters
 * parsed from that text, and uses it to export, import, store and apply the keys. The static
 * factory or a constructor sets up the key parameters; export and file/stream writing read them
 * back together with the stored texts. Each call that needs a key checks first that the matching
 * text is present and throws otherwise. Serialization through iodcrs writes the public text only
 * when umbfxp is set, and reading a non-empty value rebuilds the key parameters from it.
 */
using System;
using System.Xml;

namespace IronOcr.Extensions
{
    internal sealed partial class iodclx : iodcnb, iodcrs, iodcnc, iodcna
    {
        /// <summary>
        /// At least one key text must be non-empty. If both are given, their parsed parameters must
        /// agree on tusjfr. The private parameters are preferred when building the instance, and
        /// both texts are stored as given.
        /// </summary>
        public static iodclx rghmon(string publicKey, string privateKey = null)
        {
            // A null private key with an empty public key fails here. An empty but non-null
            // private key passes, then fails the combined check below.
            if (true == string.IsNullOrEmpty(publicKey))
            {
                if (null == privateKey)
                {
                    throw new ArgumentException("iwvyvhw");
                }
            }

            if ((true == string.IsNullOrEmpty(publicKey)) && (true == string.IsNullOrEmpty(privateKey)))
            {
                throw new ArgumentException("ugbetzd");
            }
            iodcrf reader = new iodcrf();
            iodclp publicKeys = null;
            if (false == string.IsNullOrEmpty(publicKey))
            {
                // Public and private text are parsed through different iodclq methods, fufpfq and
                // fufpfr, on the same reader's output.
                publicKeys = iodclq.fufpfq(reader.nfwqaq(publicKey));
            }

            iodclp privateKeys = null;

            if (false == string.IsNullOrEmpty(privateKey))
            {
                privateKeys = iodclq.fufpfr(reader.nfwqaq(privateKey));
            }

            if ((null != privateKeys) && (null != publicKeys))
            {
                // Mismatched tusjfr means the two texts do not describe the same level, so the
                // pair is rejected rather than mixed.
                if (privateKeys.tusjfr != publicKeys.tusjfr)
                {
                    throw new ArgumentException("eflharc");
                }
            }

            return new iodclx(null != privateKeys ? privateKeys : publicKeys) { umbfxm = publicKey, umbfxn = privateKey };
        }

        private string publicKeyText;
        private string privateKeyText;
        private iodcrc keys;
        /// <summary>
        /// Controls whether the public key text goes into binary and XML output. Every constructor
        /// clears it.
        /// </summary>
        private bool writeKeyText;

        public iodclw umbfxl
        {
            get
            {
                return keys.vvilfn.tusjfr;
            }
        }

        public string umbfxm
        {
            get
            {
                return publicKeyText;
            }

            internal set
            {
                publicKeyText = value;
            }
        }

        public string umbfxn
        {
            get
            {
                return privateKeyText;
            }

            internal set
            {
                privateKeyText = value;
            }
        }

        public bool umbfxp
        {
            get
            {
                return writeKeyText;
            }

            set
            {
                writeKeyText = value;
            }
        }

        public bool umbfxq
        {
            get
            {
                if (keys == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Returns 0 when there are no keys, an iodiil.agynah value for each of the five listed
        /// levels, and -1 for any other level.
        /// </summary>
        int iodcna.umbfxr
        {
            get
            {
                if (keys == null)
                {
                    return 0;
                }

                switch (keys.vvilfn.tusjfr)
                {
                    case iodclw.egkxul:
                        return iodiil.agynah(165);
                    case iodclw.egkxum:
                        return iodiil.agynah(186);
                    case iodclw.egkxun:
                        return iodiil.agynah(60);
                    case iodclw.egkxuo:
                        return iodiil.agynah(342);
                    case iodclw.egkxup:
                        return iodiil.agynah(343);
                }

                return -1;
            }
        }

        public bool umbfxs
        {
            get { return string.IsNullOrEmpty(umbfxm); }
        }

        public bool umbfxt
        {
            get { return string.IsNullOrEmpty(umbfxn); }
        }

        internal iodcrc umbfxo
        {
            get { return keys; }
        }

        /// <summary>
        /// Defaults to the egkxul level.
        /// </summary>
        public iodclx()
            : this(iodclw.egkxul)
        {
        }

        public iodclx(iodclw securityLevel)
        {
            keys = new iodcrc(iodclq.fufpfp(securityLevel));
            umbfxp = false;
        }

        private iodclx(iodclp parameters)
        {
            keys = new iodcrc(parameters);
            umbfxp = false;
        }

        /// <summary>
        /// A public key text is required in both modes. The non-public mode fills only wiiufm, so
        /// the output carries the private text alone. The bytes from keys.pexbyi are returned as
        /// Base64.
        /// </summary>
        public string rghmoo(bool publicOnly)
        {
            iodcrb keyData = new iodcrb();
            RequirePublicKey();

            if (true == publicOnly)
            {
                keyData.wiiufl = umbfxm;
            }
            else
            {
                RequirePrivateKey();
                keyData.wiiufm = umbfxn;
            }

            return Convert.ToBase64String(keys.pexbyi(keyData));
        }

        /// <summary>
        /// Replaces both key texts with whatever the decoded data holds, which may be null. The key
        /// parameters in keys are left unchanged.
        /// </summary>
        public void rghmop(string text)
        {
            if (null == text)
            {
                throw new ArgumentNullException("gibwrcb");
            }

            try
            {
                byte[] bytes = Convert.FromBase64String(text);
                iodcrb keyData = keys.pexbyj(bytes);
                umbfxm = keyData.wiiufl;
                umbfxn = keyData.wiiufm;
            }
            catch (Exception)
            {
                // Any failure in Base64 decoding or in pexbyj surfaces as this one exception, and
                // the original error is not kept.
                throw new InvalidOperationException("kevagpy");
            }
            return;
        }

        public string umbfxu
        {
            get { return "RSACryptoServiceProvider"; }
        }

        /// <summary>
        /// Overwrites both stored texts with the key data that keys.pexbyk returns.
        /// </summary>
        public void rghmoq()
        {
            iodcrb keyData = keys.pexbyk();
            umbfxm = keyData.wiiufl;
            umbfxn = keyData.wiiufm;
        }

        /// <summary>
        /// Requires a non-empty private text. That text and the data are passed to keys.pexbyl,
        /// whose bytes are returned.
        /// </summary>
        public byte[] vrinso(byte[] data)
        {
            string privateKey = umbfxn;
            if (true == string.IsNullOrEmpty(privateKey))
            {
                throw new InvalidOperationException("ngyilkeb");
            }

            return keys.pexbyl(privateKey, data);
        }

        /// <summary>
        /// Requires a non-empty public text. The result comes entirely from keys.pexbym.
        /// </summary>
        public bool vrinsp(byte[] data, byte[] signature)
        {
            string publicKey = umbfxm;
            if (true == string.IsNullOrEmpty(publicKey))
            {
                throw new InvalidOperationException("jtvombc");
            }

            return keys.pexbym(publicKey, data, signature);
        }

        void iodcrs.xpeoci(object source)
        {
            // Only XmlReader and BinaryReader sources are handled. Any other object is ignored
            // without error.
            if (source is XmlReader)
            {
                rghmos((XmlReader)source);
                return;
            }

            if (source is System.IO.BinaryReader)
            {
                ReadBinary((System.IO.BinaryReader)source);
                return;
            }
        }

        private void ReadBinary(System.IO.BinaryReader reader)
        {
            // Reads the single length-prefixed string that WriteBinary always writes. An empty
            // string means no key was stored, so the current keys stay.
            string text = reader.ReadString();
            if (text.Length > 0)
            {
                // A non-empty value replaces keys with parameters parsed from the text, so the
                // level follows the loaded key.
                LoadPublicKey(text);
            }
        }

        void iodcrs.xpeocj(object target)
        {
            if (target is XmlWriter)
            {
                WriteXmlElement((XmlWriter)target);
                return;
            }

            if (target is System.IO.BinaryWriter)
            {
                WriteBinary((System.IO.BinaryWriter)target);
                return;
            }
        }

        /// <summary>
        /// Always writes exactly one string so the reader stays in step. For example, when umbfxp
        /// is false or the public text is null, an empty string is written.
        /// </summary>
        private void WriteBinary(System.IO.BinaryWriter writer)
        {
            string text = umbfxm;
            if (null == text)
            {
                text = string.Empty;
            }
            if (true == umbfxp)
            {
                writer.Write(text);
            }
            else
            {
                writer.Write(string.Empty);
            }
            return;
        }

        private void WriteXmlElement(XmlWriter writer)
        {
            if (false == umbfxp)
            {
                return;
            }

            string text = umbfxm;
            if (false == iodcql.csihft(text))
            {
                // The element is written only when iodcql.csihft returns false for the public
                // text.
                writer.WriteElementString("Command Data File", text);
            }

            return;
        }

        public void rghmov(string path, bool publicOnly)
        {
            if (null == path)
            {
                throw new ArgumentNullException("fsbddpa");
            }

            // StreamWriter(path) creates or overwrites the file, which is closed when writing
            // ends.
            using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
            {
                WriteKeys(streamWriter, publicOnly);
            }
        }

        public void vrinss(System.IO.Stream stream, bool publicOnly)
        {
            if (null == stream)
            {
                throw new ArgumentNullException("grdefpx");
            }

            // Disposing this StreamWriter also closes the caller's stream.
            using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(stream))
            {
                WriteKeys(streamWriter, publicOnly);
            }
        }

        private void WriteKeys(System.IO.TextWriter output, bool publicOnly)
        {
            iodcuc keyWriter = new iodcuc(output);
            // Only one key is written: the public branch returns early, and the private branch
            // needs only the private text.
            if (true == publicOnly)
            {
                RequirePublicKey();
                iodcrf reader = new iodcrf();
                iodclp publicParameters = umbfxo.vvilfn;
                // The parsed public text is converted through tusjft.xvsvcl and paired with tusjfu
                // before being wrapped for iodcuc.
                iodcwh publicKey = new iodcwh(publicParameters.tusjft.xvsvcl(reader.nfwqaq(umbfxm)), publicParameters.tusjfu);
                keyWriter.ropylr(new iodcnj(publicKey));
                return;
            }
            RequirePrivateKey();
            iodcrf privateReader = new iodcrf();
            iodclp privateParameters = umbfxo.vvilfn;
            iodcwg privateKey = new iodcwg(new iodcsq(privateReader.nfwqaq(umbfxn)), privateParameters.tusjfu);
            keyWriter.ropylr(new iodcnj(privateKey));
        }

        private void LoadPublicKey(string text)
        {
            iodcrf reader = new iodcrf();
            umbfxm = text;
            // Rebuilds keys from the public text alone, through the same iodclq path the factory
            // uses for public keys.
            keys = new iodcrc(iodclq.fufpfq(reader.nfwqaq(text)));
        }

        private void RequirePublicKey()
        {
            if (true == string.IsNullOrEmpty(umbfxm))
            {
                throw new InvalidOperationException("cctchni");
            }
        }

        private void RequirePrivateKey()
        {
            if (true == string.IsNullOrEmpty(umbfxn))
            {
                throw new InvalidOperationException("oeweabt");
            }
        }

        /// <summary>
        /// Maps the listed codes to fixed values, and any other value gives 13. For example, 165
        /// gives 3 and 200 falls through to 13.
        /// </summary>
        internal static int rghmpa(int value)
        {
            switch (value)
            {
                case 167: return 13;
                case 169: return 10;
                case 170: return 6;
                case 171: return 13;
                case 172: return 9;
                case 164: return 13;
                case 165: return 3;
                case 166: return 14;
            }
            return 13;
        }
    }

}
