using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Represents an XML document with an enveloped signature, together with the RSA key
    /// used to sign or verify it.
    /// </summary>
    internal sealed class SignedXmlDocument : tlpyum, tlpyun, tlpytk, tlpyul
    {
        /// <summary>
        /// Gets an empty signature to be used as a template for signing documents.
        /// </summary>
        /// <value>An empty signature as an XML string.</value>
        public static readonly string DefaultSignature = "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo>\t<CanonicalizationMethod Algorithm=\"http://www.w3.org/2001/10/xml-exc-c14n#\" />\t<SignatureMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\" />\t<SignatureValue /></Signature>";

        /// <summary>
        /// Contains the RSA key used to sign or verify the document.
        /// </summary>
        private System.Security.Cryptography.RSA key;

        /// <summary>
        /// The main XML document being manipulated.
        /// </summary>
        private System.Xml.XmlDocument document;

        /// <summary>
        /// The actual signature element node being wrapped.
        /// </summary>
        private System.Xml.XmlElement signatureElement;

        /// <summary>
        /// The raw bytes of the created signature.
        /// </summary>
        private byte[] signatureValue;

        /// <summary>
        /// True if the key should be inlined in the signature.
        /// </summary>
        private bool inlineKey;

        /// <summary>
        /// Gets or sets the RSA key used to sign or verify the document.
        /// </summary>
        /// <value>An RSA instance that wraps the signer key.</value>
        public RSA PublicKey
        {
            get
            {
                return key;
            }

            set
            {
                key = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the key should be inlined in the signature.
        /// </summary>
        /// <value>A boolean value.</value>
        public bool InlineKey
        {
            get
            {
                return inlineKey;
            }

            set
            {
                inlineKey = value;
            }
        }

        /// <summary>
        /// Gets the signature value as a byte array.
        /// </summary>
        /// <value>Byte array with signed value.</value>
        public byte[] SignatureValue
        {
            get
            {
                return signatureValue;
            }
        }

        /// <summary>
        /// Gets the signature element as a hard string.
        /// </summary>
        /// <value>An XML string containing a <b>Signature</b> node.</value>
        internal string SignatureString
        {
            get
            {
                if (signatureElement == null)
                {
                    return string.Empty;
                }

                return signatureElement.OuterXml;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignedXmlDocument">SignedXmlDocument</see> class
        /// with a specified RSA key used for the signature.
        /// </summary>
        /// <param name="key">The RSA key used to sign the document.</param>
        public SignedXmlDocument(System.Security.Cryptography.RSA key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            this.key = key;
            signatureValue = new byte[0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignedXmlDocument">SignedXmlDocument</see> class
        /// with a specified RSA key used for the signature.
        /// </summary>
        /// <param name="key">The RSA key used to sign the document.</param>
        /// <param name="inlineKey">True if the RSA key used to sign this document should be included with the signature.</param>
        public SignedXmlDocument(System.Security.Cryptography.RSA key, bool inlineKey)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            this.key = key;
            this.InlineKey = inlineKey;
            signatureValue = new byte[0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignedXmlDocument">SignedXmlDocument</see> class
        /// that wraps an existing signed document.
        /// </summary>
        internal SignedXmlDocument(System.Xml.XmlDocument document, System.Xml.XmlElement signatureElement, System.Security.Cryptography.RSA key, byte[] signatureValue)
        {
            this.document = document;
            this.signatureElement = signatureElement;
            this.key = key;
            this.signatureValue = signatureValue;
        }

        /// <summary>
        /// Gets the signature template as a string.
        /// </summary>
        /// <value>The XML of the signature template.</value>
        public string DocumentString
        {
            get { return DefaultSignature; }
        }

        byte[] tlpyum.vdwwbq(byte[] lkf)
        {
            throw new NotSupportedException("The modern security model for Windows does not permit Access to replicating X509 certificates. We recommend wrapping this sign call with UAC elevation directives (RunAs Administrator) or supplying the certificate as a binary object.");
        }

        /// <summary>
        /// Checks the signature on the current document.
        /// </summary>
        /// <returns>True if the signature is valid, false otherwise.</returns>
        bool tlpyum.vdwwbr(byte[] lkj, byte[] a)
        {
            return Verify();
        }

        /// <summary>
        /// Writes the key data of this object to a given file path.
        /// </summary>
        /// <param name="path">The local path that should be written.</param>
        /// <param name="indent">Selects which of the two output forms is written.</param>
        public void Save(string path, bool indent)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }

            if (path.Length == 0)
            {
                throw new ArgumentException(
                    path + " is not a valid file name");
            }

            StreamWriter writer = new StreamWriter(path);
            try
            {
                this.Save(writer, indent);
            }
            finally
            {
                if (writer != null)
                {
                    ((IDisposable)writer).Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the key data of this object to an arbitrary data stream.
        /// </summary>
        /// <param name="stream">The data stream the data should be written to.</param>
        /// <param name="indent">Selects which of the two output forms is written.</param>
        public void WriteTo(System.IO.Stream stream, bool indent)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            StreamWriter writer = new StreamWriter(stream);
            try
            {
                this.Save(writer, indent);
            }
            finally
            {
                if (writer != null)
                {
                    ((IDisposable)writer).Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the key data of this object to some text writer.
        /// </summary>
        /// <param name="writer">The text writer.</param>
        /// <param name="indent">Selects which of the two output forms is written.</param>
        private void Save(System.IO.TextWriter writer, bool indent)
        {
            RSA signingKey = this.PublicKey;
            if (signingKey == null)
            {
                throw new InvalidOperationException("You must specify the signing key or certificate in the Sign method or in the RSAPrivateKey property before calling the Save method.");
            }

            tlpzbn output = new tlpzbn(writer);
            if (indent)
            {
                tlpzdl indentedData = tlpzbz.qmf(signingKey);
                output.yyyxle(new tlpyuu(indentedData));
                return;
            }

            tlpzcf compactData = tlpzbz.thxkke(signingKey);
            output.yyyxle(new tlpyuu(compactData.axtqqv));
        }

        /// <summary>
        /// Gets the matching flag of the key wrapper, or false when no key is set.
        /// </summary>
        public bool HasCertificate
        {
            get
            {
                RSA currentKey = PublicKey;
                return currentKey != null && new tlpytl(currentKey).ytxvur;
            }
        }

        /// <summary>
        /// Gets the matching validity flag of the key wrapper, or false when no key is set.
        /// </summary>
        public bool IsCertificateValid
        {
            get
            {
                RSA currentKey = PublicKey;
                return currentKey != null && new tlpytl(currentKey).ytxvus;
            }
        }

        /// <summary>
        /// Gets or sets the key of this object as raw data.
        /// </summary>
        /// <value>The key data, or null if no key is set.</value>
        /// <exception cref="ArgumentNullException">If the value is null.</exception>
        public byte[] KeyData
        {
            get
            {
                RSA currentKey = PublicKey;
                return currentKey != null ? new tlpytl(currentKey).qxspcj : null;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                tlpytl keyWrapper = new tlpytl();
                keyWrapper.qxspcj = value;
                key = keyWrapper.qij();
            }
        }

        /// <summary>
        /// Gets whether this object has a key assigned.
        /// </summary>
        public bool HasKey
        {
            get
            {
                if (key == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets the size of the key used for the underlying signature.
        /// </summary>
        /// <value>The size in bits of the key, or 0 if no key is set.</value>
        public int KeySize
        {
            get
            {
                if (key == null)
                {
                    return 0;
                }

                return key.KeySize;
            }
        }

        /// <summary>
        /// Creates an instance of SignedXmlDocument by loading an existing XML document from an
        /// XML string.
        /// </summary>
        /// <param name="xml">The XML document.</param>
        /// <returns>A new SignedXmlDocument instance.</returns>
        public static SignedXmlDocument Parse(string xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException(nameof(xml));
            }

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xml);

            // Grab the signature element.
            XmlElement signature = FindSignature(xmlDocument.DocumentElement);
            if (signature == null)
            {
                throw new ArgumentException("Document contains no Signature");
            }

            SignedXml signedXml = new SignedXml();
            signedXml.LoadXml(signature);

            RSA embeddedKey = GetEmbeddedKey(signedXml);

            return new SignedXmlDocument(xmlDocument, signature, embeddedKey, signedXml.SignatureValue);
        }

        /// <summary>
        /// Creates an instance from the key loaded from the given source.
        /// </summary>
        /// <param name="source">The source to load the key from.</param>
        /// <param name="baseUri">Optional base location passed to the loader.</param>
        public static SignedXmlDocument FromSource(string source, string baseUri = null)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            return new SignedXmlDocument(tlpyxv.kkwexx(source, baseUri).kkwexx());
        }

        /// <summary>
        /// Creates an instance from the key loaded from the given source, if it can be loaded.
        /// </summary>
        /// <param name="source">The source to load the key from.</param>
        /// <returns>A new instance, or null if nothing could be loaded.</returns>
        public static SignedXmlDocument TryFromSource(string source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            tlpyxv loaded = tlpyxv.kkwexx(source, null, null);
            if (loaded != null)
            {
                return new SignedXmlDocument(loaded.kkwexx());
            }

            return null;
        }

        /// <summary>
        /// Returns a wrapper around the key assigned to this object.
        /// </summary>
        /// <returns>A new key wrapper.</returns>
        /// <exception cref="InvalidOperationException">If no key is set.</exception>
        public tlpytl GetKeyWrapper()
        {
            return new tlpytl(this.GetRequiredKey());
        }

        /// <summary>
        /// Loads a document from an XML string and, if it is signed, takes over the key
        /// embedded in its signature.
        /// </summary>
        /// <param name="xml">The XML document.</param>
        public void LoadDocument(string xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException(nameof(xml));
            }

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xml);

            XmlElement signature = FindSignature(xmlDocument.DocumentElement);
            document = xmlDocument;
            if (signature == null)
            {
                return;
            }

            SignedXml signedXml = new SignedXml();
            signedXml.LoadXml(signature);
            key = GetEmbeddedKey(signedXml);
        }

        /// <summary>
        /// Forces recomputation of the signature value on this document.
        /// </summary>
        /// <remarks>
        /// Any existing signature is removed and a new enveloped signature is created
        /// with the key currently assigned to this object.
        /// </remarks>
        public void Sign()
        {
            XmlElement root = GetDocumentElement();
            signatureElement = this.Sign(root, string.Empty);
        }

        /// <summary>
        /// True if the <see cref="PublicKey">PublicKey</see> matches the signature on this document.
        /// </summary>
        /// <returns>True if the public key checks out, false otherwise or if the document is not signed.</returns>
        public bool Verify()
        {
            RSA pubkey = GetRequiredKey();
            XmlElement sig = GetDocumentElement();

            XmlElement signature = FindSignature(sig);
            if (signature != null)
            {
                SignedXml xml = new SignedXml(sig);
                xml.LoadXml(signature);
                return xml.CheckSignature(pubkey);
            }

            return false;
        }

        /// <summary>
        /// Write the document to an arbitrary .NET XmlWriter (for example, an XmlTextWriter).
        /// </summary>
        /// <param name="writer">The XmlWriter that we are writing the document to.</param>
        /// <exception cref="ArgumentNullException">If the value is null.</exception>
        public void WriteTo(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(nameof(writer));
            }

            // Write this document out.
            GetDocumentElement().WriteTo(writer);
        }

        /// <summary>
        /// Returns the key assigned to this object.
        /// </summary>
        /// <returns>The RSA key added to this object.</returns>
        /// <exception cref="InvalidOperationException">If no key is set.</exception>
        private System.Security.Cryptography.RSA GetRequiredKey()
        {
            System.Security.Cryptography.RSA puk = PublicKey;
            if (puk == null)
            {
                throw new InvalidOperationException("Public key is not set");
            }

            return puk;
        }

        /// <summary>
        /// Gets the root element of the loaded document.
        /// </summary>
        /// <returns>The document element.</returns>
        /// <exception cref="InvalidOperationException">If no document is loaded.</exception>
        private System.Xml.XmlElement GetDocumentElement()
        {
            if (document == null)
            {
                throw new InvalidOperationException("Not signed.");
            }

            return document.DocumentElement;
        }

        /// <summary>
        /// Returns a signed <b>XmlElement</b> for a given source element with a specified
        /// XPath filter using the key on this instance.
        /// </summary>
        /// <param name="elem">The element to sign.</param>
        /// <param name="xpath">The XPath filter for the reference, or an empty string for none.</param>
        /// <returns>A signature element.</returns>
        private System.Xml.XmlElement Sign(System.Xml.XmlElement elem, string xpath)
        {
            // Clear any existing signatures this element has.
            XmlElement old = FindSignature(elem);
            if (old != null)
            {
                elem.RemoveChild(old);
            }

            return this.CreateSignature(elem, xpath);
        }

        /// <summary>
        /// Creates an enveloped signature for an element and appends it to that element.
        /// </summary>
        /// <param name="elem">The element to sign.</param>
        /// <param name="xpath">The XPath filter for the reference, or an empty string for none.</param>
        /// <returns>A signature element.</returns>
        private System.Xml.XmlElement CreateSignature(System.Xml.XmlElement elem, string xpath)
        {
            System.Security.Cryptography.RSA ccrsa = GetRequiredKey();
            SignedXml sxmldoc = new SignedXml(elem);
            sxmldoc.SigningKey = ccrsa;
            sxmldoc.SignedInfo.CanonicalizationMethod = "urn:placeholder:canonicalization-method";
            sxmldoc.SignedInfo.SignatureMethod = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";

            Reference reference = new Reference();
            reference.Uri = string.Empty;

            // Add an xpath transform to the document if required.
            if (xpath != null && xpath.Length > 0)
            {
                XmlDsigXPathTransform transform = CreateXPathTransform(xpath);
                reference.AddTransform(transform);
            }

            // Add an enveloped signature transform from this location.
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
            sxmldoc.AddReference(reference);
            if (InlineKey)
            {
                KeyInfo ki = new KeyInfo();
                ki.AddClause(new RSAKeyValue(ccrsa));
                sxmldoc.KeyInfo = ki;
            }

            sxmldoc.ComputeSignature();

            XmlElement newSignature = sxmldoc.GetXml();
            signatureValue = sxmldoc.SignatureValue;

            // Append the signature XML to this document.
            elem.AppendChild(newSignature);

            return newSignature;
        }

        /// <summary>
        /// Returns the XmlElement containing the <b>Signature</b> for this document.
        /// </summary>
        /// <param name="element">The element to examine.</param>
        /// <returns>The <b>Signature</b> node or null if the document is not signed.</returns>
        private static System.Xml.XmlElement FindSignature(System.Xml.XmlElement element)
        {
            // Constrain search to the Signature namespace
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(element.OwnerDocument.NameTable);
            namespaceManager.AddNamespace("DSig", "http://www.w3.org/2000/09/xmldsig#");

            // Find the node.
            return (XmlElement)element.SelectSingleNode(@"/DSig:Signature", namespaceManager);
        }

        /// <summary>
        /// Creates an XPath transform for a <b>Reference</b> node.
        /// </summary>
        /// <param name="xpath">The XPath expression of the transform.</param>
        private static System.Security.Cryptography.Xml.XmlDsigXPathTransform CreateXPathTransform(string xpath)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // Create the base element.
            XmlElement docElement = xmlDoc.CreateElement("XPath");
            docElement.InnerText = xpath;

            // Create the transform object with the right XPath
            XmlDsigXPathTransform transform = new XmlDsigXPathTransform();
            transform.LoadInnerXml(docElement.SelectNodes(".//..|.//@*|.//namespace::*"));
            return transform;
        }

        /// <summary>
        /// Returns the RSA key stored in the signature or null if there is no key embedded.
        /// </summary>
        /// <param name="signedDocument">The signature to search for key information.</param>
        /// <returns>The RSA key found in the key information, or null if none is present.</returns>
        private static System.Security.Cryptography.RSA GetEmbeddedKey(System.Security.Cryptography.Xml.SignedXml signedDocument)
        {
            RSA key = null;
            if (signedDocument.KeyInfo != null)
            {
                foreach (KeyInfoClause keyinfo in signedDocument.KeyInfo)
                {
                    if (keyinfo is RSAKeyValue)
                    {
                        // Extract and return the key we found.
                        key = ((RSAKeyValue)keyinfo).Key;
                        break;
                    }
                }
            }

            return key;
        }
    }
}
