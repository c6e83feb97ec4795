using System;
using System.IO;
using System.Xml;
using System.Security;
using System.Security.Cryptography;

namespace Babel.Licensing
{
	/// <summary>
	/// Implementation of the XML-DSig signature algorithm.
	/// </summary>

	internal class XmlDigitalSignature : ISignatureProvider, ISignatureWriter, IRSAKeys, ISignatureKeyInfo
	{

		#region Constants

		/// <summary>
		/// The XML-DSig namespace URI.
		/// </summary>

		public static readonly string XmlDSigNamespace = "http://www.w3.org/2000/09/xmldsig#";

		#endregion

		#region Fields

		private RSA rsaKey;
		private XmlDocument xmlDocument;
		private XmlElement xmlSignature;
		private byte[] signatureValue;
		private bool generateKeyInfo;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="XmlDigitalSignature"/> object for the given key.
		/// </summary>

		public XmlDigitalSignature(RSA rsa)
		{
			if (rsa == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(86124));
			}

			this.rsaKey = rsa;
			// Starts empty rather than null, so SignatureValue has a value before Sign has run.
			this.signatureValue = new byte[0];
		}

		/// <summary>
		/// Creates a new <see cref="XmlDigitalSignature"/> object for the given key,
		/// optionally emitting the key information when signing.
		/// </summary>

		public XmlDigitalSignature(RSA rsa, bool generateKeyInfo)
		{
			if (rsa == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(86130));
			}

			this.rsaKey = rsa;
			this.signatureValue = new byte[0];
			this.GenerateKeyInfo = generateKeyInfo;
		}

		/// <summary>
		/// No argument checks here. rsa is null when the loaded signature has no RSAKeyValue
		/// clause, and GenerateKeyInfo stays false.
		/// </summary>
		internal XmlDigitalSignature(XmlDocument document, XmlElement signature, RSA rsa, byte[] signatureValue)
		{
			this.xmlDocument = document;
			this.xmlSignature = signature;
			this.rsaKey = rsa;
			this.signatureValue = signatureValue;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the RSA key.
		/// </summary>

		public RSA RSA
		{
			get { return this.rsaKey; }
			set { this.rsaKey = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the key information
		/// is written into the signature.
		/// </summary>

		public bool GenerateKeyInfo
		{
			get { return this.generateKeyInfo; }
			set { this.generateKeyInfo = value; }
		}

		/// <summary>
		/// Gets the signature value.
		/// </summary>

		public byte[] SignatureValue
		{
			get { return this.signatureValue; }
		}

		/// <summary>
		/// Gets the signature element as an XML string.
		/// </summary>

		internal string SignatureXml
		{
			get
			{
				if (this.xmlSignature == null) {
					return String.Empty;
				}

				return this.xmlSignature.OuterXml;
			}
		}

		#endregion

		#region Interface: ISignatureProvider

		/// <summary>
		/// Gets the algorithm name.
		/// </summary>

		public string AlgorithmName
		{
			get { return XmlDSigNamespace; }
		}

		/// <summary>
		/// Not impelemented in this version.
		/// </summary>

		byte[] ISignatureProvider.SignData(byte[] buffer)
		{
			// Signing raw bytes is not offered; sign a loaded document with Sign instead.
			throw new NotSupportedException(X.wA0jRVFKkN2HGWRgXGi(86136));
		}

		/// <summary>
		/// Verifies the signature.
		/// </summary>

		bool ISignatureProvider.VerifyData(byte[] buffer, byte[] signature)
		{
			// Both arguments are ignored. The result depends only on the loaded document and the
			// current key.
			return this.VerifySignature();
		}

		#endregion

		#region Interface: ISignatureWriter

		/// <summary>
		/// Writes the key information to the specified PEM file.
		/// </summary>

		public void WritePem(string path, bool publicKeyOnly)
		{
			if (path == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(86258));
			}

			if (path.Length == 0) {
				throw new ArgumentException(X.wA0jRVFKkN2HGWRgXGi(86215));
			}

			// Creates the file, or overwrites it if it already exists.
			using (StreamWriter writer = new StreamWriter(path)) {
				Write(writer, publicKeyOnly);
			}
		}

		/// <summary>
		/// Writes the key information to the specified stream.
		/// </summary>

		public void WritePem(System.IO.Stream stream, bool publicKeyOnly)
		{
			if (stream == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85771));
			}

			// Disposing the StreamWriter also closes the caller's stream.
			using (StreamWriter writer = new StreamWriter(stream)) {
				Write(writer, publicKeyOnly);
			}
		}

		/// <summary>
		/// Writes the PEM data to the specified <see cref="TextWriter"/>.
		/// </summary>

		private void Write(TextWriter writer, bool publicKeyOnly)
		{
			RSA rsa = this.RSA;

			if (rsa == null) {
				throw new InvalidOperationException(X.wA0jRVFKkN2HGWRgXGi(85862));
			}

			PemWriter pemWriter = new PemWriter(writer);

			if (publicKeyOnly) {
				pemWriter.WriteObject(new PemKeyObject(RsaKeyHelper.GetPublicKey(rsa)));
			}
			else {
				pemWriter.WriteObject(new PemKeyObject(RsaKeyHelper.GetKeyPair(rsa).Private));
			}
		}

		/// <summary>
		/// Gets a value indicating whether the public key is present.
		/// </summary>

		public bool HasPublicKey
		{
			get
			{
				RSA rsa = this.RSA;
				// Reports false when no key is set rather than throwing.
				return (rsa != null && new RSASignature(rsa).HasPublicKey);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the private key is present.
		/// </summary>

		public bool HasPrivateKey
		{
			get
			{
				RSA rsa = this.RSA;
				return (rsa != null && new RSASignature(rsa).HasPrivateKey);
			}
		}

		/// <summary>
		/// Gets or sets the RSA key pair data.
		/// </summary>

		public byte[] KeyPair
		{
			get
			{
				RSA rsa = this.RSA;
				return (rsa != null) ? new RSASignature(rsa).KeyPair : null;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85827));
				}

				RSASignature rsa = new RSASignature();
				rsa.KeyPair = value;
				// Replaces the current key with a new RSA object built from the supplied key pair
				// data.
				this.rsaKey = rsa.ToRSA();
			}
		}

		/// <summary>
		/// Gets a value indicating whether the key size is known.
		/// </summary>

		public bool HasKeySize
		{
			get { return (this.RSA != null); }
		}

		/// <summary>
		/// Gets the size of the key in bits.
		/// </summary>

		public int KeySize
		{
			// Returns 0 when no key is set; use HasKeySize to tell that apart from a real size.
			get { return (this.RSA != null) ? this.RSA.KeySize : 0; }
		}

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Creates a new <see cref="XmlDigitalSignature"/> object
		///  from a signed XML stream.
		/// </summary>

		public static XmlDigitalSignature CreateFromSignedXml(string xml)
		{
			if (xml == null)
			{
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85896));
			}

			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);

			XmlElement element = GetSignature(document.DocumentElement);
			
			if (element == null)
			{
				throw new ArgumentException(X.wA0jRVFKkN2HGWRgXGi(85918));
			}

			Signature signature = new Signature();
			signature.FromXml(element);

			// May be null if the signature embeds no RSAKeyValue. VerifySignature then throws
			// until a key is assigned through RSA or KeyPair.
			RSA rsa = GetKeyInfo(signature);
			return new XmlDigitalSignature(document, element, rsa, signature.SignatureValue);
		}

		/// <summary>
		/// Creates a new <see cref="XmlDigitalSignature"/> object
		/// from a key file.
		/// </summary>
		/// <remarks>Supports either XML or PEM encoding.</remarks>

		public static XmlDigitalSignature CreateFromKeyFile(string keyFile, string password = null)
		{
			if (keyFile == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85538));
			}

			return new XmlDigitalSignature(CspKey.FromSignatureFile(keyFile, password).GetRsa());
		}

		/// <summary>
		/// Creates a new <see cref="XmlDigitalSignature"/> object
		/// from a CSP key container.
		/// </summary>

		public static XmlDigitalSignature CreateFromKeyContainer(string container)
		{
			if (container == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85564));
			}

			CspKey csp = CspKey.FromContainer(container, null, null);

			// Returns null rather than throwing when no key comes back from the container.
			if (csp == null) {
				return null;
			}

			return new XmlDigitalSignature(csp.GetRsa());
		}

		#endregion

		#region Public Instance Methods

		/// <summary>
		/// Obtains the <see cref="RSASignature"/> for this signature.
		/// </summary>

		public RSASignature ToRSASignature()
		{
			return new RSASignature(GetRsa());
		}

		/// <summary>
		/// Loads the signature from an XML stream.
		/// </summary>

		public void LoadXml(string xml)
		{
			if (xml == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85520));
			}

			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);

			this.xmlDocument = document;

			XmlElement signatureElement = GetSignature(document.DocumentElement);

			// A key that is already set takes priority. The embedded key is read only when there
			// is no key yet.
			if (signatureElement != null && this.rsaKey == null) {
				Signature signature = new Signature();
				signature.FromXml(signatureElement);
				this.rsaKey = GetKeyInfo(signature);
			}
		}

		/// <summary>
		/// Signs the document to create a digital signature.
		/// </summary>

		public void Sign()
		{
			// Requires a document loaded by LoadXml first. The loaded document is modified in
			// place.
			XmlElement document = GetDocumentElement();
			this.xmlSignature = GenerateSignature(document, String.Empty);
		}

		/// <summary>
		/// Verifies the signature matches the specified XML document.
		/// </summary>
		/// <returns>
		/// True if the signature matches, otherwise false.
		/// </returns>

		public bool VerifySignature()
		{
			// A missing key or document throws InvalidOperationException, while a document without
			// a signature element just returns false.
			RSA rsa = GetRsa();
			XmlElement document = GetDocumentElement();
			XmlElement signatureElement = GetSignature(document);

			if (signatureElement == null) {
				return false;
			}

			// The document is passed in so the empty-URI reference resolves against it during
			// verification.
			Signature sig = new Signature(document);
			sig.FromXml(signatureElement);
			return sig.VerifySignature(rsa);
		}

		/// <summary>
		/// Serializes the XML document to the given <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="writer">The output stream.</param>

		public void WriteXml(XmlWriter writer)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85606));
			}

			XmlElement document = GetDocumentElement();
			document.WriteTo(writer);
		}

		/// <summary>
		/// Returns the <see cref="RSA"/> object.
		/// </summary>

		private RSA GetRsa()
		{
			if (this.RSA == null) {
				throw new InvalidOperationException(X.wA0jRVFKkN2HGWRgXGi(85621));
			}

			return this.RSA;
		}

		/// <summary>
		/// Returns the document element as an <see cref="XmlElement"/>.
		/// </summary>
		/// <returns>
		/// The document element.
		/// </returns>

		private XmlElement GetDocumentElement()
		{
			if (this.xmlDocument == null) {
				throw new InvalidOperationException(X.wA0jRVFKkN2HGWRgXGi(85676));
			}

			return this.xmlDocument.DocumentElement;
		}

		/// <summary>
		/// Generates the signature for the specified XML document element.
		/// </summary>
		/// <param name="document">The document root.</param>
		/// <param name="url">The URL.</param>
		/// <returns>
		/// The generated element.
		/// </returns>

		private XmlElement GenerateSignature(XmlElement document, string url)
		{
			XmlElement existing = GetSignature(document);

			if (existing != null) {
				// Any old signature is removed before signing, so the new one is computed without
				// it and documents never hold two. RemoveChild throws if the element found is not
				// a direct child of document.
				document.RemoveChild(existing);
			}

			return AppendSignature(document, url);
		}

		/// <summary>
		/// Appends the XML digital signature to the given document.
		/// </summary>
		/// <param name="document">The document.</param>
		/// <param name="url">The URL.</param>
		/// <returns>
		/// The newly generated signature element.
		/// </returns>

		private XmlElement AppendSignature(XmlElement document, string url)
		{
			RSA rsaService = GetRsa();

			Signature signature = new Signature(document);
			signature.SigningKey = rsaService;
			signature.SignedInfo.CanonicalizationMethod = X.wA0jRVFKkN2HGWRgXGi(85749);
			signature.SignedInfo.SignatureMethod = X.wA0jRVFKkN2HGWRgXGi(85316);

			Reference reference = new Reference();
			// An empty URI makes the reference cover the whole containing document.
			reference.Uri = "";

			if (url != null && url.Length > 0) {
				XPathTransform transform = CreateXPathTransform(url);
				reference.AddTransform(transform);
			}

			// Added after any XPath transform, so it runs last. It drops the Signature element
			// from the digest, which lets the signature sit inside the document it signs and still
			// verify.
			reference.AddTransform(new EnvelopedSignatureTransform(false));
			signature.AddReference(reference);

			if (this.GenerateKeyInfo) {
				KeyInfo keyInfo = new KeyInfo();
				keyInfo.AddClause(new RSAKeyValue(rsaService));
				signature.KeyInfo = keyInfo;
			}

			// Computed before the element is appended. The enveloped transform makes the verifier
			// hash the same content that is hashed here.
			signature.ComputeSignature();

			this.signatureValue = signature.SignatureValue;

			XmlElement signatureElement = signature.ToDOM();

			document.AppendChild(signatureElement);

			return signatureElement;
		}

		/// <summary>
		/// Gets the signature.
		/// </summary>

		private static XmlElement GetSignature(XmlElement document)
		{
			// The XPath can only match elements in a namespace through a prefix registered here.
			XmlNamespaceManager nsManager = new XmlNamespaceManager(document.OwnerDocument.NameTable);
			nsManager.AddNamespace(X.wA0jRVFKkN2HGWRgXGi(85447), X.wA0jRVFKkN2HGWRgXGi(85448));

			XmlNode node = document.SelectSingleNode(X.wA0jRVFKkN2HGWRgXGi(85107), nsManager);
			return node as XmlElement;
		}

		/// <summary>
		/// Creates an XPath transform for the given URL.
		/// </summary>

		private static XPathTransform CreateXPathTransform(string url)
		{
			XmlDocument tempDoc = new XmlDocument();
			// A throwaway element holds the URL text so its nodes can be handed to the transform.
			XmlElement node = tempDoc.CreateElement(X.wA0jRVFKkN2HGWRgXGi(85158));
			node.InnerText = url;

			XPathTransform transform = new XPathTransform();
			transform.LoadInnerXml(node.SelectNodes(X.wA0jRVFKkN2HGWRgXGi(85174)));
			return transform;
		}

		#endregion

		#region XML DOM Support Methods

		private static RSA GetKeyInfo(Signature signature)
		{
			RSA rsa = null;

			if (signature.KeyInfo != null)
			{
				// Only the first RSAKeyValue clause is used; clauses of other types are skipped.
				foreach (object clause in signature.KeyInfo)
				{
					RSAKeyValue value = clause as RSAKeyValue;

					if (value != null) {
						rsa = value.Key;
						break;
					}
				}
			}
			return rsa;
		}

		#endregion
	}
}
