/*
 * Holds a public modulus and a private exponent as encoded strings, beside an RsaCipher that does
 * the encryption, signing and key generation, and converts those strings to and from several
 * outside forms. Key strings come in through Create, Decrypt, SetNewKey or the binary load path,
 * and the cipher is built from whichever key is present, with the private one preferred. Encrypt
 * and Decrypt pack both strings into a SupportedMap and send it through the cipher as Base64,
 * while Sign and Verify hand the relevant string straight to the cipher. The XML and binary save
 * members persist only the modulus, gated by SavePublicKey, and the export members write either
 * key as PEM using the cipher's algorithm parameters.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Encryption
    /// </summary>
    internal sealed partial class Encryption : IEncryption, IXmlSupport, IKeyExporter, IBinarySupport
    {
        /// <summary>
        /// Creates from the public modulus or the private exponent.
        /// </summary>
        /// <param name="publicModulus"></param>
        /// <param name="privateExponent"></param>
        /// <returns></returns>
        public static Encryption Create(string publicModulus, string privateExponent = null)
        {
            // At least one of the two strings must be non-empty; an empty modulus together with a
            // null or empty exponent throws ArgumentException.
            if (string.IsNullOrEmpty(publicModulus) && privateExponent == null)
            {
                throw new ArgumentException("Такой алгоритм не поддерживается.");
            }

            if (string.IsNullOrEmpty(publicModulus) && string.IsNullOrEmpty(privateExponent))
            {
                throw new ArgumentException("Такой алгоритм не поддерживается.");
            }

            // One worker decodes both strings into integers, and the factory turns those into a
            // public or a private algorithm.
            var worker = new RsaWorker();
            IRsaAlgorithm destination = null;

            if (!string.IsNullOrEmpty(publicModulus))
            {
                destination = RsaAlgorithmFactory.CreatePublic(worker.DecodeBigInteger(publicModulus));
            }

            IRsaAlgorithm source = null;
            if (!string.IsNullOrEmpty(privateExponent))
            {
                source = RsaAlgorithmFactory.CreatePrivate(worker.DecodeBigInteger(privateExponent));
            }

            // When both keys are given, their algorithms must report the same Type, otherwise
            // ArgumentException is thrown.
            if (destination != null && source != null)
            {
                if (destination.Type != source.Type)
                {
                    throw new ArgumentException("Такой алгоритм не поддерживается.");
                }
            }

            // The private algorithm is preferred when present, so Create(m, e) builds the cipher
            // from e and Create(m) builds it from m; the original strings, not the decoded values,
            // are kept for later Encrypt, Sign and export calls.
            return new Encryption(source ?? destination) { PublicModulus = publicModulus, PrivateExponent = privateExponent };
        }

        /// <summary>
        /// Supported algorithms.
        /// </summary>
        public RsaStrength Algorithm
        {
            get
            {
                // Reads through the cipher's algorithm, so it needs a cipher to be set;
                // HasAlgorithm tells whether one is.
                return m_rsaAlgorithm.Algorithm.Type;
            }
        }

        /// <summary>
        /// The public modulus.
        /// </summary>
        public string PublicModulus
        {
            get
            {
                return m_publicModulus;
            }
            internal set
            {
                m_publicModulus = value;
            }
        }

        /// <summary>
        /// Закрытый ключ.
        /// </summary>
        public string PrivateExponent
        {
            get
            {
                return m_privateExponent;
            }
            internal set
            {
                m_privateExponent = value;
            }
        }

        /// <summary>
        /// Сохранять открытый ключ при записи.
        /// </summary>
        public bool SavePublicKey
        {
            get
            {
                return m_savePublicKey;
            }
            set
            {
                m_savePublicKey = value;
            }
        }

        /// <summary>
        /// True if an algorithm is set.
        /// </summary>
        public bool HasAlgorithm
        {
            get
            {
                return m_rsaAlgorithm != null;
            }
        }

        /// <summary>
        /// Returns 0 with no cipher, a table value for each known strength, and -1 for any other
        /// strength value.
        /// </summary>
        int IBinarySupport.Signature
        {
            get
            {
                if (m_rsaAlgorithm == null)
                {
                    return 0;
                }

                switch (m_rsaAlgorithm.Algorithm.Type)
                {
                    case RsaStrength.Full:
                        return ConstantTable.Get(230);
                    case RsaStrength.PublicOnly:
                        return ConstantTable.Get(111);
                    case RsaStrength.PrivateOnly:
                        return ConstantTable.Get(132);
                    case RsaStrength.Extended:
                        return ConstantTable.Get(231);
                    case RsaStrength.Compact:
                        return ConstantTable.Get(232);

                    default:
                        return -1;
                }
            }
        }

        /// <summary>
        /// True if the public modulus is set.
        /// </summary>
        public bool HasPublicModulus
        {
            get
            {
                return !string.IsNullOrEmpty(PublicModulus);
            }
        }

        /// <summary>
        /// True if the private exponent is set.
        /// </summary>
        public bool HasPrivateExponent
        {
            get
            {
                return !string.IsNullOrEmpty(PrivateExponent);
            }
        }

        /// <summary>
        /// Internal.
        /// </summary>
        internal RsaCipher RsaAlgorithm
        {
            get
            {
                return m_rsaAlgorithm;
            }
        }


        /// <summary>
        /// Defaults to RsaStrength.Full, and both key strings stay null until SetNewKey, Decrypt or
        /// a binary load fills them.
        /// </summary>
        public Encryption() : this(RsaStrength.Full)
        {
        }

        /// <summary>
        /// Создает экземпляр класса <see cref="Encryption" />.
        /// </summary>
        /// <param name="algorithm">Тип шифра.</param>
        public Encryption(RsaStrength algorithm)
        {
            m_rsaAlgorithm = new RsaCipher(RsaAlgorithmFactory.Create(algorithm));
            m_savePublicKey = true;
        }

        /// <summary>
        /// Used by Create, which has already built the algorithm from decoded key strings;
        /// SavePublicKey starts as true, as in the public constructor.
        /// </summary>
        private Encryption(IRsaAlgorithm rsaAlgorithm)
        {
            m_rsaAlgorithm = new RsaCipher(rsaAlgorithm);
            m_savePublicKey = true;
        }

        /// <summary>
        /// Выдает строку в кодировке Base64, содержащую ключи.
        /// </summary>
        /// <returns>Строка в кодировке Base-64, содержащая ключи.</returns>
        /// <param name="publicOnly">Укажите true, чтобы записать только открытый ключ.</param>
        /// <exception cref="T:System.InvalidOperationException">Ключ не задан.</exception>
        public string Encrypt(bool publicOnly)
        {
            // The modulus is checked first even when publicOnly is false, so a missing modulus is
            // reported before a missing exponent.
            RequirePublicModulus();

            var supportedMap = default(SupportedMap);
            supportedMap.PublicModulus = PublicModulus;

            // With publicOnly set, the exponent field keeps its default value, so the packed map
            // carries the modulus only.
            if (!publicOnly)
            {
                RequirePrivateExponent();
                supportedMap.PrivateExponent = PrivateExponent;
            }

            // The cipher turns the map into bytes, which are returned as Base64 so that Decrypt
            // can reverse the process.
            return Convert.ToBase64String(m_rsaAlgorithm.Encrypt(supportedMap));
        }

        public void Decrypt(string lockStr)
        {
            // The null check sits outside the try block, so a null argument surfaces as
            // ArgumentNullException instead of being wrapped.
            if (lockStr == null)
            {
                throw new ArgumentNullException("lockStr");
            }

            // Any failure, whether bad Base64 or a cipher error, becomes InvalidOperationException
            // and the inner exception is dropped; both fields are assigned only after decryption
            // succeeds, so a failure leaves the old keys in place.
            try
            {
                var array = Convert.FromBase64String(lockStr);

                var supportedMap = m_rsaAlgorithm.Decrypt(array);
                m_publicModulus = supportedMap.PublicModulus;
                // Only the strings change here; the cipher keeps its current algorithm.
                m_privateExponent = supportedMap.PrivateExponent;
            }
            catch (Exception)
            {
                throw new InvalidOperationException("Ошибка при расшифровке. Убедитесь, что строка расшифровки была создана корректно и что приватный ключ доступен.");
            }
        }


        public string Details
        {
            get
            {
                return "Ошибка состояния. Станет игнорируемым.";
            }
        }

        /// <summary>
        /// Создает новый обменный ключ.
        /// </summary>
        public void SetNewKey()
        {
            // Replaces both strings with a pair generated by the cipher; the cipher itself is not
            // rebuilt.
            var rsaKey = m_rsaAlgorithm.GenerateRsaKey();

            m_publicModulus = rsaKey.PublicModulus;
            m_privateExponent = rsaKey.PrivateExponent;
        }

        /// <summary>
        /// Подписывает данные закрытым ключом.
        /// </summary>
        /// <param name="data">Данные.</param>
        /// <returns>Подпись.</returns>
        public byte[] Sign(byte[] data)
        {
            var privateExponent = PrivateExponent;
            if (string.IsNullOrEmpty(privateExponent))
            {
                throw new InvalidOperationException("Закрытый ключ не задан.");
            }

            // The exponent string is passed to the cipher as it is, without decoding.
            return m_rsaAlgorithm.Sign(privateExponent, data);
        }

        /// <summary>
        /// Проверяет подпись открытым ключом.
        /// </summary>
        /// <param name="data">Данные.</param>
        /// <param name="signature">Подпись.</param>
        /// <returns>True, если подпись верна.</returns>
        public bool Verify(byte[] data, byte[] signature)
        {
            var publicModulus = PublicModulus;
            if (string.IsNullOrEmpty(publicModulus))
            {
                throw new InvalidOperationException("Открытый ключ не задан.");
            }

            // Mirrors Sign: the modulus string goes to the cipher as it is, and a null or empty
            // modulus throws before any check runs.
            return m_rsaAlgorithm.Verify(publicModulus, data, signature);
        }

        /// <summary>
        /// Внутренний метод для загрузки из XML.
        /// </summary>
        /// <param name="source">XmlReader или BinaryReader.</param>
        void IXmlSupport.LoadFromXml(object source)
        {
            // Dispatches on the runtime type of source; an object that is neither reader is
            // ignored without error.
            var reader = source as XmlReader;
            if (reader != null)
            {
                LoadFromXml((XmlReader)source);
                return;
            }

            if (source is BinaryReader)
            {
                LoadFromBin((BinaryReader)source);
            }
        }

        /// <summary>
        /// Загрузка открытого ключа в двоичном формате.
        /// </summary>
        /// <param name="dt"></param>
        private void LoadFromBin(BinaryReader dt)
        {
            // BinaryReader.ReadString reads a length-prefixed string, which matches what
            // BinaryWriter.Write(string) produces in SaveToBin.
            var name = dt.ReadString();

            // An empty string, written when saving was off or no modulus existed, leaves the
            // instance unchanged; otherwise the modulus and cipher are replaced, while the private
            // exponent string is left as it was.
            if (name.Length > 0)
            {
                SetPublicKey(name);
            }
        }

        /// <summary>
        /// Внутренний метод для сохранения в XML.
        /// </summary>
        /// <param name="source">XmlWriter или BinaryWriter.</param> 
        void IXmlSupport.SaveToXml(object source)
        {
            // Same dispatch as the load method: an XmlWriter or a BinaryWriter is used, and any
            // other object is ignored.
            var dw = source as XmlWriter;
            if (dw != null)
            {
                SaveToXml((XmlWriter)source);
                return;
            }

            if (source is BinaryWriter)
            {
                SaveToBin((BinaryWriter)source);
            }
        }

        /// <summary>
        /// Внутренний метод для сохранения в двоичном формате.
        /// </summary>
        /// <param name="source">BinaryWriter.</param>
        private void SaveToBin(BinaryWriter source)
        {
            // Exactly one string is written in every case, so LoadFromBin always has a string to
            // read: the modulus, or an empty string when it is null or SavePublicKey is false.
            var text = PublicModulus;
            if (text == null)
            {
                text = string.Empty;
            }

            if (m_savePublicKey)
            {
                source.Write(text);
                return;
            }

            source.Write(string.Empty);
        }

        /// <summary>
        /// Сохранение открытого ключа в XML.
        /// </summary>
        /// <param name="dw">XmlWriter.</param>
        private void SaveToXml(XmlWriter dw)
        {
            // Unlike the binary form, the XML form writes nothing at all when saving is off or the
            // modulus is empty, so the element may be absent.
            if (!m_savePublicKey)
            {
                return;
            }

            var publicModulus = PublicModulus;
            if (!StringHelper.IsEmpty(publicModulus))
            {
                dw.WriteElementString(nameof(PublicModulus), publicModulus);
            }
        }

        /// <summary>
        /// Экспортирует ключ в файл.
        /// </summary>
        /// <param name="path">Путь к файлу.</param>
        /// <param name="publicKey">True для открытого ключа, false для закрытого.</param>
        public void ExportToFile(string path, bool publicKey)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            // StreamWriter(path) creates or overwrites the file, and disposing it flushes and
            // closes the file even if WriteKey throws.
            using (var writer = new StreamWriter(path))
            {
                WriteKey(writer, publicKey);
            }
        }

        /// <summary>
        /// Экспортирует ключ в поток.
        /// </summary>
        /// <param name="stream">Поток.</param>
        /// <param name="publicKey">True для открытого ключа, false для закрытого.</param>
        public void ExportToStream(Stream stream, bool publicKey)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // leaveOpen keeps the caller's stream open, while disposing the writer still flushes
            // the PEM text into it.
            using (var writer = new StreamWriter(stream, leaveOpen: true))
            {
                WriteKey(writer, publicKey);
            }
        }

        private void WriteKey(TextWriter writer, bool publicKey)
        {
            var pemWriter = new PemWriter(writer);

            if (publicKey)
            {
                // The public path decodes the modulus into an integer, decodes that as a point on
                // the current algorithm's curve, and pairs the point with the algorithm's
                // parameters before writing it as PEM.
                RequirePublicModulus();

                var worker = new RsaWorker();
                var algorithm = RsaAlgorithm.Algorithm;
                var parameters = new PublicKeyParameters(algorithm.Curve.DecodePoint(worker.DecodeBigInteger(PublicModulus)), algorithm.Parameters);
                pemWriter.WriteObject(new KeyPemObject(parameters));
                return;
            }

            // The private path wraps the decoded exponent in a LargeInteger with the same
            // parameters, so both outputs depend on the cipher currently set, not on where the key
            // string came from.
            RequirePrivateExponent();

            var privateWorker = new RsaWorker();
            var privateAlgorithm = RsaAlgorithm.Algorithm;
            var privateParameters = new PrivateKeyParameters(new LargeInteger(privateWorker.DecodeBigInteger(PrivateExponent)), privateAlgorithm.Parameters);
            pemWriter.WriteObject(new KeyPemObject(privateParameters));
        }

        /// <summary>
        /// Used by the binary load; it builds a public algorithm from the decoded modulus and
        /// replaces whatever cipher was set before.
        /// </summary>
        private void SetPublicKey(string publicModulus)
        {
            var worker = new RsaWorker();

            m_publicModulus = publicModulus;
            m_rsaAlgorithm = new RsaCipher(RsaAlgorithmFactory.CreatePublic(worker.DecodeBigInteger(publicModulus)));
        }

        /// <summary>
        /// Shared guards for Encrypt and WriteKey: null and empty strings both count as missing and
        /// throw InvalidOperationException.
        /// </summary>
        private void RequirePublicModulus()
        {
            if (string.IsNullOrEmpty(PublicModulus))
            {
                throw new InvalidOperationException("Открытый ключ не задан.");
            }
        }

        private void RequirePrivateExponent()
        {
            if (string.IsNullOrEmpty(PrivateExponent))
            {
                throw new InvalidOperationException("Закрытый ключ не задан.");
            }
        }

        /// <summary>
        /// Encoded key strings; Decrypt and SetNewKey replace them together, while SetPublicKey
        /// replaces only the modulus.
        /// </summary>
        private string m_publicModulus;

        private string m_privateExponent;

        /// <summary>
        /// Does all the cryptographic work; each constructor sets it, and SetPublicKey replaces it.
        /// </summary>
        private RsaCipher m_rsaAlgorithm;

        /// <summary>
        /// Gates saving the modulus in both the binary and the XML form; it is true after
        /// construction.
        /// </summary>
        private bool m_savePublicKey;
    }
}
