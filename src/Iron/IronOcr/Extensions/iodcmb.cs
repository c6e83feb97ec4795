using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Represents an XML digital signature.
    /// </summary>
    sealed partial class iodcmb : iodcnb, iodcnc, iodclz, iodcna
    {
public static readonly string kethyu = ioddbf.ucsqxp(iodiio.agynar("\0\x1\x8\x1\x8\x6\0\r\x13\x1\0\x5\0\x1T\0=Bru0\x5q2E6\0\x1\x17\a", 58558), iodiil.agynah(438));

        /// <summary>
        /// The RSA asymmetric algorithm used for the signature.
        /// </summary>
        private RSA? rsaKey;

        /// <summary>
        /// The <see cref="T:System.Xml.XmlDocument"/> containing the signed XML.
        /// </summary>
        private XmlDocument? document;
        /// <summary>
        /// the XML element that has the signature
        /// </summary>
        private XmlElement? signatureElement;
        
        /// <summary>
        /// the bytes that have the signature value
        /// </summary>
        private byte[] signatureValue;

        /// <summary>
        /// Whether the public key is embedded in the signature
        /// </summary>
        private bool includeKeyInfo;

        /// <summary>
        /// Gets or sets the <see cref="T:System.Security.Cryptography.RSA"/> object for this instance.
        /// </summary>
        /// <value>The <see cref="T:System.Security.Cryptography.RSA"/> object used for RSA signatures.</value>
        public RSA? kteaty
        {
            get => rsaKey;
            set => rsaKey = value;
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the public key is embedded in the key info of the signature when signing.
        /// </summary>
        /// <value><see langword="true"/> to embed the public key; otherwise, <see langword="false"/>.</value>
        public bool umbfxp
        {
            get => includeKeyInfo;
            set => includeKeyInfo = value;
        }
        
        /// <summary>
        /// Gets the raw signature bytes.
        /// </summary>
        public byte[] eniidy => signatureValue;

        /// <summary>
        /// Gets the XML representation of the signature. 
        /// </summary>
        /// <value>A <see cref="T:System.String"/> containing the XML of the signature element. <see cref="F:System.String.Empty"/> is returned when there is no signature element.</value>
        internal string eniidz
        {
            get
            {
                if (!(signatureElement is not null))
                    return string.Empty;
                return signatureElement.OuterXml;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="iodcmb"/> class.
        /// </summary>
        /// <param name="key">An <see cref="T:System.Security.Cryptography.RSA"/> containing the key to use for the signature.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="key"/> is <see langword="null"/>.</exception>
        public iodcmb(RSA? key)
        {
            if (key is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("(&\x15\x1b!\x5+\0\0\x1\x1T/0(\x5.\x17\x17!=t$2(\x1!6\n\0>0\x15$.(", 61041), iodiil.agynah(415)));
            rsaKey = key;
            signatureValue = new byte[iodiil.agynah(1)];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="iodcmb"/> class.
        /// </summary>
        /// <param name="key">An <see cref="T:System.Security.Cryptography.RSA"/> containing the key to use for the signature.</param>
        /// <param name="includeKeyInfo">if <see langword="true"/>, the public key is embedded in the signature</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="key"/> is <see langword="null"/>.</exception>
        public iodcmb(RSA? key, bool includeKeyInfo)
        {
            if (key is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("(&\x15\x1b!\x5+\0\0\x1\x1T/5(\r $+<=6$7\x1T&>!)44t.+.8", 63430), iodiil.agynah(416)));
            rsaKey = key;
            signatureValue = new byte[iodiil.agynah(1)];
            umbfxp = includeKeyInfo;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="iodcmb"/> class.
        /// </summary>
        /// <param name="signedDocument">An <see cref="T:System.Xml.XmlDocument"/> with the signed XML.</param>
        /// <param name="signature">The <see cref="T:System.Xml.XmlElement"/> that contains the signature.</param>
        /// <param name="key">The <see cref="T:System.Security.Cryptography.RSA"/> key to use for the signature.</param>
        /// <param name="signatureBytes">The bytes that have the signature value.</param>
        internal iodcmb(XmlDocument? signedDocument, XmlElement? signature, RSA? key, byte[] signatureBytes)
        {
            document = signedDocument;
            signatureElement = signature;
            signatureValue = signatureBytes;
            rsaKey = key;
        }

        /// <summary>
        /// Gets the value of <see cref="kethyu"/>.
        /// </summary>
        public string umbfxu => kethyu;


        byte[]? iodcnb.vrinso(byte[]? data) => throw new NotSupportedException(ioddbf.ucsqxp(iodiio.agynar("=9\x11\x4=:&\x12\x3-, -&={18-9\f.77+ \x12$9+", 60555), iodiil.agynah(417)));

        bool iodcnb.vrinsp(byte[]? data, byte[]? signature) => cemyrk();

        /// <summary>
        /// Writes the signature to the file at the specified path.
        /// </summary>
        /// <param name="path">The file path for the location where the XML signature should be saved.</param>
        /// <param name="option">Passed on to the writer.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="path"/> is <see langword="null"/>.</exception>
        /// <exception cref="T:System.ArgumentException">The <paramref name="path"/> is <see cref="F:System.String.Empty"/>.</exception>
        public void cemyrc(string path, bool option)
        {
            if (path is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("$ \x15\aq", 61628), iodiil.agynah(418)));
            if (path.Length == 0)
                throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar(" \x15\x1T(, s%62!2!)=", 62625), iodiil.agynah(419)));
            using (var streamWriter = new StreamWriter(path))
                cemyrd(streamWriter, option);
        }

        /// <summary>
        /// Writes the signature to the specified stream.
        /// </summary>
        /// <param name="stream">The stream where the digital signature is saved.</param>
        /// <param name="option">Passed on to the writer.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="stream"/> is <see langword="null"/>.</exception>
        public void vrinss(Stream stream, bool option)
        {
            if (stream is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("$ \x15\x15\x11= \x15\x1+2t02<.", 61928), iodiil.agynah(420)));
            using (var streamWriter = new StreamWriter(stream))
                cemyrd(streamWriter, option);
        }

        /// <summary>
        /// Gets the corresponding value of the public key wrapper for the current key.
        /// </summary>
        /// <value><see langword="false" /> when no key is set.</value>
        public bool umbfxs
        {
            get
            {
                var rsa = kteaty;
                if (rsa is not null)
                    return new iodcma(rsa).umbfxs;
                return iodiil.agynah(1) != 0;
            }
        }
        
        /// <summary>
        /// Gets the corresponding value of the public key wrapper for the current key.
        /// </summary>
        /// <value><see langword="false" /> when no key is set.</value>
        public bool umbfxt
        {
            get
            {
                var rsa = kteaty;
                if (rsa is not null)
                    return new iodcma(rsa).umbfxt;
                return iodiil.agynah(1) != 0;
            }
        }

        /// <summary>
        /// Gets or sets the key for this instance as a byte array.
        /// </summary>
        /// <value>A byte array that contains the key, or <see langword="null"/> when no key is set.</value>
        /// <exception cref="T:System.ArgumentNullException">The value in a set operation is <see langword="null"/>.</exception>
        public byte[]? kteatx
        {
            get
            {
                var rsa = kteaty;
                if (rsa is not null)
                    return new iodcma(rsa).kteatx;
                return null;
            }
            set
            {
                if (value is null)
                    throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("./\x11\x15\x5-m(#-\x12\x11?9\x11\t\x16;]<.<?\x1FI", 61875), iodiil.agynah(422)));
                var rsa = new iodcma();
                rsa.kteatx = value;
                rsaKey = rsa.vrinsf();
            }
        }

        /// <summary>
        /// Gets a value indicating whether a <see cref="T:System.Security.Cryptography.RSA"/> algorithm is selected for this instance.
        /// </summary>
        /// <value><see langword="true" />, if any asymmetric key is set into the instance; otherwise, <see langword="false" />.</value>
        public bool umbfxq => rsaKey is null ? iodiil.agynah(1) != 0 : iodiil.agynah(0) != 0;

        /// <summary>
        /// Gets the size, in bits, of the asymmetric key.
        /// </summary>
        /// <value>An <see cref="T:System.Int32"/> representing the bit size of the asymmetric key, or 0 when no key is set.</value>
        public int umbfxr
        {
            get
            {
                if (rsaKey is null)
                    return iodiil.agynah(1);
                return rsaKey.KeySize;
            }
        }
        
        /// <summary>
        /// Creates an <see cref="iodcmb"/> object from a signed XML string. 
        /// </summary>
        /// <param name="xml">A string containing signed XML.</param>
        /// <returns>A new instance of the <see cref="iodcmb"/> class.</returns>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="xml"/> is <see langword="null"/>.</exception>
        /// <exception cref="T:System.ArgumentException">The <paramref name="xml"/> contains no signature.</exception>
        public static iodcmb cemyre(string xml)
        {
            if (xml is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("$ \x15\x15\x11= \x15\x1+2t -9\x13 <;* 3{5*\x10\x1<OZ#+qvoZ(-7+", 62115), iodiil.agynah(423)));
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xml);
            var tsignature = FindSignature(xmlDocument.DocumentElement);
            if (tsignature is null)
                throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("(&\x15\x1b!\x5+\0\0\x1\x1T'*'0$98 =pT<6($+\x10-.6\x1,;6<$", 63340), iodiil.agynah(424)));
            var signedXml = new SignedXml();
            signedXml.LoadXml(tsignature);
            var key = FindKey(signedXml);
            return new iodcmb(xmlDocument, tsignature, key, signedXml.SignatureValue);
        }

        /// <summary>
        /// Creates an <see cref="iodcmb"/> using a private key read from the given text.
        /// </summary>
        /// <param name="key">The text of the key.</param>
        /// <param name="password">An optional value passed on to the key reader.</param>
        /// <returns>A new instance of the <see cref="iodcmb"/> class.</returns>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="key"/> is <see langword="null"/>.</exception>
        public static iodcmb cemyrf(string key, string? password = null)
        {
            if (key is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("$ \x15\x15\x11= \x15\x1+2t,&* =pT!'<t-&$+", 59163), iodiil.agynah(425)));
            return new iodcmb(iodcqk.miutua(key, password).miutuf());
        }
        
        /// <summary>
        /// Creates an <see cref="iodcmb"/> from the given key text, or returns <see langword="null"/> when no key can be read from it.
        /// </summary>
        /// <param name="key">The text of the key.</param>
        /// <returns>A new instance, or <see langword="null"/>.</returns>
        /// <exception cref="ArgumentNullException">The <paramref name="key"/> is <see langword="null"/>.</exception>
        public static iodcmb? cemyrg(string key)
        {
            if (key is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("$ \x15\x15\x11= \x15\x1+2t,&* =pSsq", 61301), iodiil.agynah(426)));
            if (iodcqk.miuttz(key, null, null) is { } rsa)
                return new iodcmb(rsa.miutuf());
            return null;
        }

        public iodcma cemyrh()
        {
            return new iodcma(GetKey());
        }

        /// <summary>
        /// Loads a signed XML document and takes the key from its signature.
        /// </summary>
        /// <param name="xml">A string of signed XML.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="xml"/> is <see langword="null"/>.</exception>
        public void cemyri(string? xml)
        {
            if (xml is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("'0 %\x0\r. ", 61666), iodiil.agynah(427)));
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xml);
            if (FindSignature(xmlDocument.DocumentElement) is { } tsignature)
            {
                document = xmlDocument;
                var signedXml = new SignedXml();
                signedXml.LoadXml(tsignature);
                rsaKey = FindKey(signedXml);
            }
        }

        /// <summary>
        /// Signs the loaded document, replacing any existing signature.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">No document or no key is set.</exception>
        public void cemyrj()
        {
            var element = GetDocumentElement();
            signatureElement = ReplaceSignature(element, string.Empty);
        }
        
        /// <summary>
        /// Verifies the signature of the loaded document.
        /// </summary>
        /// <returns><see langword="true"/> if the signature is valid; <see langword="false"/> if it is invalid or missing.</returns>
        /// <exception cref="T:System.InvalidOperationException">No document or no key is set.</exception>
        public bool cemyrk()
        {
            var key = GetKey();
            var element = GetDocumentElement();
            var tsignature = FindSignature(element);
            if (tsignature is null)
                return iodiil.agynah(1) != 0;
            var signedXml = new SignedXml(element);
            signedXml.LoadXml(tsignature);
            return signedXml.CheckSignature(key);
        }
        
        /// <summary>
        /// Writes the signed document to an <see cref="T:System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="writer">A writer to write the document to.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="writer"/> is <see langword="null"/>.</exception>
        public void cemyrl(XmlWriter? writer)
        {
            if (writer is null)
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("*%2-\x52;'-7\0U\"&/ =;0-2\n /;/,(", 57503), iodiil.agynah(428)));
            GetDocumentElement().WriteTo(writer);
        }
        
        /// <summary>
        /// Gets the key, which must be set.
        /// </summary>
        private RSA GetKey()
        {
            var rsa = kteaty;
            if (rsa is null)
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("&,+)\x1\x1V4.4!4;!\x12]u:)0;\x1R#*#68", 63194), iodiil.agynah(429)));
            return rsa;
        }
        
        /// <summary>
        /// Gets the root element of the loaded document, which must be set.
        /// </summary>
        private XmlElement GetDocumentElement()
        {
            if (document is null)
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("&,+)\x1\x1V4.4!4;!\x12]u?.478\x1I\x4h\x3%^9,\x39*\x19\x0!34;", 59970), iodiil.agynah(430)));
            return document.DocumentElement!;
        }

        /// <summary>
        /// Removes any existing signature from the parent element and signs it again.
        /// </summary>
        /// <param name="parent">The element to sign.</param>
        /// <param name="xPath">An optional XPath transform expression.</param>
        /// <returns>The new signature element.</returns>
        private XmlElement ReplaceSignature(XmlElement parent, string xPath)
        {
            var tsignature = FindSignature(parent);
            if (tsignature is not null)
                parent.RemoveChild(tsignature);
            return AppendSignature(parent, xPath);
        }

        /// <summary>
        /// Computes an enveloped signature over the parent element and appends it as a child.
        /// </summary>
        /// <param name="parent">The element to sign.</param>
        /// <param name="xPath">An optional XPath transform expression; ignored when <see langword="null"/> or empty.</param>
        /// <returns>The new signature element.</returns>
        private XmlElement AppendSignature(XmlElement parent, string xPath)
        {
            var rsa = GetKey();
            var signedXml = new SignedXml(parent);
            signedXml.SigningKey = rsa;
            signedXml.SignedInfo.CanonicalizationMethod = ioddbf.ucsqxp(iodiio.agynar("\r", 58071), iodiil.agynah(431));
            signedXml.SignedInfo.SignatureMethod = ioddbf.ucsqxp(iodiio.agynar("", 58823), iodiil.agynah(432));
            var reference = new Reference();
            reference.Uri = "";
            if (xPath is not null && xPath.Length > iodiil.agynah(1))
            {
                var transform = CreateXPathTransform(xPath);
                reference.AddTransform(transform);
            }
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(iodiil.agynah(1) != 0));
            signedXml.AddReference(reference);
            if (umbfxp)
            {
                var keyInfo = new KeyInfo();
                keyInfo.AddClause(new RSAKeyValue(rsa));
                signedXml.KeyInfo = keyInfo;
            }
            signedXml.ComputeSignature();
            signatureValue = signedXml.SignatureValue;
            var tsignature = signedXml.GetXml();
            parent.AppendChild(tsignature);
            return tsignature;
        }

        /// <summary>
        /// Gets the signature element below the parent element.
        /// </summary>
        /// <param name="parent">The parent node.</param>
        private static XmlElement? FindSignature(XmlElement parent)
        {
            var nsmgr = new XmlNamespaceManager(parent.OwnerDocument.NameTable);
            nsmgr.AddNamespace(ioddbf.ucsqxp(iodiio.agynar("\x11", 63589), iodiil.agynah(433)), ioddbf.ucsqxp(iodiio.agynar(">9899::~8($ %2-<VUX\\Sg}VQZRQPgWX]Y^", 62678), iodiil.agynah(434)));
            return parent.SelectSingleNode(ioddbf.ucsqxp(iodiio.agynar("..7.Uˣӯذڙݔർन\x41\x65jdלܩʏˎ˅ˎʁʎȳ˰˧˕ːǭȦ͑\x45lg\x45h̰ܶ̇͆ʾ˵˒˔̕ĐǕ©ȨŻǻ", 57704), iodiil.agynah(435)), nsmgr) as XmlElement;
        }

        /// <summary>
        /// Creates an XPath transform from an expression.
        /// </summary>
        /// <param name="xPath">The XPath expression of the transform.</param>
        private static XmlDsigXPathTransform CreateXPathTransform(string xPath)
        {
            var xmlDocument = new XmlDocument();
            var element = xmlDocument.CreateElement(ioddbf.ucsqxp(iodiio.agynar(";8:3{<!8", 59505), iodiil.agynah(436)));
            element.InnerText = xPath;
            var xPathTransform = new XmlDsigXPathTransform();
            xPathTransform.LoadInnerXml(element.SelectNodes(ioddbf.ucsqxp(iodiio.agynar("(= /a\a!=", 61403), iodiil.agynah(437))));
            return xPathTransform;
        }

        /// <summary>
        /// Gets the first RSA key from the key info of a signature.
        /// </summary>
        /// <param name="signedXml">The loaded signature.</param>
        /// <returns>The key, or <see langword="null"/> if there is none.</returns>
        private static RSA? FindKey(SignedXml signedXml)
        {
            RSA? rsa = null;

            if (signedXml.KeyInfo is not null)
            {
                IEnumerator enumerator = signedXml.KeyInfo.GetEnumerator();

                try
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current is RSAKeyValue keyValue)
                        {
                            rsa = keyValue.Key;
                            break;
                        }
                    }
                }
                finally
                {
                    if (enumerator is IDisposable disposable)
                        disposable.Dispose();
                }
            }
            return rsa;
        }
    }
}
