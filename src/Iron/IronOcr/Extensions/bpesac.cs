using System;
using System.Collections;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Holds an RSA key and the XML document that is signed with it.
	/// </summary>
	internal sealed class bpesac : bpesbc, bpesbd, bpesaa, bpesbb
	{
		/// <summary>
		/// Represents the RSA algorithm.
		/// </summary>
		private System.Security.Cryptography.RSA rsa;

		/// <summary>
		/// Represents the signed XML document.
		/// </summary>
		private XmlDocument document;

		/// <summary>
		/// Represents the XML element that contains the digital signature.
		/// </summary>
		private XmlElement signatureElement;

		/// <summary>
		/// Represents the last computed signature value.
		/// </summary>
		private byte[] signatureValue;

		/// <summary>
		/// Indicates whether to include the public key.
		/// </summary>
		private bool includePublicKey;

		/// <summary>
		/// Represents the RSA algorithm.
		/// </summary>
		public System.Security.Cryptography.RSA rrdpxw { get => rsa; set => rsa = value; }

		/// <summary>
		/// Indicates whether to include the public key.
		/// </summary>
		public bool xlrfkq { get => includePublicKey; set => includePublicKey = value; }

		/// <summary>
		/// Represents the last computed signature value.
		/// </summary>
		public byte[] rrdpxn => signatureValue;

		/// <summary>
		/// Represents the signature element as an XML fragment.
		/// </summary>
		internal string rrdpxo => signatureElement?.OuterXml ?? string.Empty;

		/// <summary>
		/// Initializes a new instance of the IronOcr.Extensions.bpesac class.
		/// </summary>
		/// <param name="key">Represents the RSA algorithm.</param>
		public bpesac(System.Security.Cryptography.RSA key)
		{
			if (key == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 63141));
			rsa = key;
			signatureValue = new byte[0];
		}

		/// <summary>
		/// Initializes a new instance of the IronOcr.Extensions.bpesac class.
		/// </summary>
		/// <param name="key">Represents the RSA algorithm.</param>
		/// <param name="includeKey">Indicates whether to include the public key.</param>
		public bpesac(System.Security.Cryptography.RSA key, bool includeKey)
		{
			if (key == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 61636));
			rsa = key;
			xlrfkq = includeKey;
			signatureValue = new byte[0];
		}

		/// <summary>
		/// Initializes a new instance of the IronOcr.Extensions.bpesac class.
		/// </summary>
		/// <param name="signedDocument">Represents the signed XML document.</param>
		/// <param name="signature">Represents the XML element that contains the digital signature.</param>
		/// <param name="key">Represents the RSA algorithm.</param>
		/// <param name="value">Represents the signature value.</param>
		internal bpesac(XmlDocument signedDocument, XmlElement signature, System.Security.Cryptography.RSA key, byte[] value)
		{
			document = signedDocument;
			signatureElement = signature;
			rsa = key;
			signatureValue = value;
		}

		public static readonly string yewvws = bpeuss.vskuhw("", 62604);

		public string xlrfkv => yewvws;

		byte[] bpesbc.xwmtqh(byte[] yok)
		{
			throw new NotSupportedException(bpeuss.vskuhw("", 63622));
		}

		bool bpesbc.xwmtqi(byte[] yoq, byte[] yor)
		{
			return ksfdru();
		}

		/// <summary>
		/// Saves the key in a file with the path specified.
		/// </summary>
		/// <param name="path">Represents the path of the file to store the key in.</param>
		/// <param name="fullForm">Selects which form of the key is written.</param>
		public void ksfdrm(string path, bool fullForm)
		{
			if (path == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 63575));
			if (path.Length == 0)
				throw new ArgumentException(bpeuss.vskuhw("", 63024));
			StreamWriter writer = new StreamWriter(path);
			try
			{
				WriteKey(writer, fullForm);
			}
			finally
			{
				writer?.Dispose();
			}
		}

		/// <summary>
		/// Saves the key in the stream specified.
		/// </summary>
		/// <param name="stream">Represents the stream to store the key in.</param>
		/// <param name="fullForm">Selects which form of the key is written.</param>
		public void xwmtql(Stream stream, bool fullForm)
		{
			if (stream == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 59959));
			StreamWriter writer = new StreamWriter(stream);
			try
			{
				WriteKey(writer, fullForm);
			}
			finally
			{
				writer?.Dispose();
			}
		}

		/// <summary>
		/// Writes the key to the writer.
		/// </summary>
		/// <param name="writer">Represents the writer to write to.</param>
		/// <param name="fullForm">Selects which form of the key is written.</param>
		private void WriteKey(TextWriter writer, bool fullForm)
		{
			System.Security.Cryptography.RSA key = rrdpxw;
			if (key == null)
				throw new InvalidOperationException(bpeuss.vskuhw("", 63368));
			var keyWriter = new bpesid(writer);
			if (!fullForm)
				keyWriter.oflxbr(new bpesbk(bpesip.ukrryv(key).axbfse));
			else
				keyWriter.oflxbr(new bpesbk(bpesip.ukrryx(key)));
		}

		public bool xlrfkt
		{
			get
			{
				System.Security.Cryptography.RSA key = rrdpxw;
				return (key == null) ? false : new bpesab(key).xlrfkt;
			}
		}

		public bool xlrfku
		{
			get
			{
				System.Security.Cryptography.RSA key = rrdpxw;
				return (key == null) ? false : new bpesab(key).xlrfku;
			}
		}

		/// <summary>
		/// Represents the key in the serialized form.
		/// </summary>
		public byte[] rrdpxv
		{
			get
			{
				System.Security.Cryptography.RSA key = rrdpxw;
				return (key == null) ? null : new bpesab(key).rrdpxv;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException(bpeuss.vskuhw("", 58878));
				bpesab serialized = new bpesab();
				serialized.rrdpxv = value;
				rsa = serialized.xwmtpy();
			}
		}

		/// <summary>
		/// Indicates whether a key is set.
		/// </summary>
		public bool xlrfkr
		{
			get => rsa != null;
		}

		/// <summary>
		/// Indicates the key length.
		/// </summary>
		public int xlrfks
		{
			get => rsa?.KeySize ?? 0;
		}

		/// <summary>
		/// Loads a signed XML document and the key of its signature.
		/// </summary>
		/// <param name="xml">The signed XML to be loaded.</param>
		/// <returns>The signed document loaded into memory.</returns>
		public static bpesac ksfdro(string xml)
		{
			if (xml == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 60065));
			XmlDocument signedDocument = new XmlDocument();
			signedDocument.XmlResolver = null;
			signedDocument.LoadXml(xml);
			XmlElement signature = FindSignatureElement(signedDocument.DocumentElement);
			if (signature == null)
				throw new ArgumentException(bpeuss.vskuhw("", 61467));
			SignedXml signedXml = new SignedXml();
			signedXml.LoadXml(signature);
			System.Security.Cryptography.RSA key = GetRsaKey(signedXml);
			return new bpesac(signedDocument, signature, key, signedXml.SignatureValue);
		}

		/// <summary>
		/// Opens and loads the specified key.
		/// </summary>
		/// <param name="path">The path of the PFX file to be loaded.</param>
		/// <param name="password">The password of the PFX file. If the file does not have a password, do not specify this parameter.</param>
		/// <returns>The key loaded into memory.</returns>
		public static bpesac ksfdrp(string path, string password = null)
		{
			if (path == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 61342));
			return new bpesac(bpesel.iwdkio(path, password).iwdkit());
		}

		/// <summary>
		/// Opens and loads the specified key.
		/// </summary>
		/// <param name="text">The key string to be loaded.</param>
		/// <returns>The key loaded into memory, or null if it could not be read.</returns>
		public static bpesac ksfdrq(string text)
		{
			if (text == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 60001));
			bpesel certificate = bpesel.iwdkin(text, null, null);
			return ((certificate == null) ? null : new bpesac(certificate.iwdkit()));
		}

		/// <summary>
		/// Wraps the key for serialization.
		/// </summary>
		/// <returns>The serializable key.</returns>
		public bpesab ksfdrr() => new bpesab(GetRsa());

		/// <summary>
		/// Loads a signed XML document and takes the key of its signature.
		/// </summary>
		/// <param name="xml">The signed XML.</param>
		public void ksfdrs(string xml)
		{
			if (xml == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 62007));
			XmlDocument signedDocument = new XmlDocument();
			signedDocument.XmlResolver = null;
			signedDocument.LoadXml(xml);
			XmlElement signature = FindSignatureElement(signedDocument.DocumentElement);
			document = signedDocument;
			if (signature != null)
			{
				SignedXml signedXml = new SignedXml();
				signedXml.LoadXml(signature);
				rsa = GetRsaKey(signedXml);
			}
		}

		/// <summary>
		/// Computes signature.
		/// </summary>
		public void ksfdrt()
		{
			XmlElement root = GetDocumentElement();
			signatureElement = ReplaceSignature(root, string.Empty);
		}

		/// <summary>
		/// Indicates whether the signature is valid.
		/// </summary>
		/// <returns>Truth value indicating if the signature is valid. True means the signature is valid. False means the signature is not valid.</returns>
		public bool ksfdru()
		{
			System.Security.Cryptography.RSA key = GetRsa();
			XmlElement root = GetDocumentElement();
			XmlElement signature = FindSignatureElement(root);
			if (signature == null)
				return false;
			SignedXml signedXml = new SignedXml(root);
			signedXml.LoadXml(signature);
			return signedXml.CheckSignature(key);
		}

		/// <summary>
		/// Saves the signed document to an XmlWriter.
		/// </summary>
		/// <param name="writer">The XmlWriter to which you want to save.</param>
		public void ksfdrv(XmlWriter writer)
		{
			if (writer == null)
				throw new ArgumentNullException(bpeuss.vskuhw("", 63008));
			XmlElement root = GetDocumentElement();
			root.WriteTo(writer);
		}

		/// <summary>
		/// Gets the RSA algorithm.
		/// </summary>
		/// <returns>Instance that represents the RSA algorithm.</returns>
		private System.Security.Cryptography.RSA GetRsa()
		{
			System.Security.Cryptography.RSA key = rrdpxw;
			if (key == null)
				throw new InvalidOperationException(bpeuss.vskuhw("", 59720));
			return key;
		}

		/// <summary>
		/// Gets the root element of the signed document.
		/// </summary>
		/// <returns>Root element.</returns>
		private XmlElement GetDocumentElement()
		{
			if (document == null)
				throw new InvalidOperationException(bpeuss.vskuhw("", 58356));
			return document.DocumentElement;
		}

		/// <summary>
		/// Removes an existing signature and computes a new one.
		/// </summary>
		/// <param name="target">The XML that includes signature.</param>
		/// <param name="xpath">XPath filter for the signed content.</param>
		/// <returns>Signature Element.</returns>
		private XmlElement ReplaceSignature(XmlElement target, string xpath)
		{
			XmlElement existing = FindSignatureElement(target);
			if (existing != null)
				target.RemoveChild(existing);
			return AppendSignature(target, xpath);
		}

		/// <summary>
		/// Computes the XML signature and appends it.
		/// </summary>
		/// <param name="target">The XML that includes signature.</param>
		/// <param name="xpath">XPath filter for the signed content.</param>
		/// <returns>Signature Element</returns>
		private XmlElement AppendSignature(XmlElement target, string xpath)
		{
			System.Security.Cryptography.RSA key = GetRsa();
			SignedXml signedXml = new SignedXml(target);
			signedXml.SigningKey = key;
			signedXml.SignedInfo.SignatureMethod = bpeuss.vskuhw("", 59221);
			signedXml.SignedInfo.CanonicalizationMethod = bpeuss.vskuhw("", 58734);
			Reference reference = new Reference();
			reference.Uri = "";
			if (xpath != null && xpath.Length > 0)
			{
				XmlDsigXPathTransform transform = CreateXPathTransform(xpath);
				reference.AddTransform(transform);
			}
			reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
			signedXml.AddReference(reference);
			if (xlrfkq)
			{
				KeyInfo keyInfo = new KeyInfo();
				keyInfo.AddClause(new RSAKeyValue(key));
				signedXml.KeyInfo = keyInfo;
			}
			signedXml.ComputeSignature();
			XmlElement signature = signedXml.GetXml();
			signatureValue = signedXml.SignatureValue;
			target.AppendChild(signature);
			return signature;
		}

		/// <summary>
		/// Gets signature element.
		/// </summary>
		/// <param name="element">The XML that includes signature.</param>
		/// <returns>Signature Element.</returns>
		private static XmlElement FindSignatureElement(XmlElement element)
		{
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(element.OwnerDocument.NameTable);
			xmlNamespaceManager.AddNamespace(bpeuss.vskuhw("", 61346), bpeuss.vskuhw("", 62576));
			XmlNode xmlNode = element.SelectSingleNode(bpeuss.vskuhw("", 59157), xmlNamespaceManager);
			return (XmlElement)xmlNode;
		}

		/// <summary>
		/// Gets xpath transform.
		/// </summary>
		/// <param name="xpath">Xpath.</param>
		/// <returns>XmlDsigXPathTransform.</returns>
		private static XmlDsigXPathTransform CreateXPathTransform(string xpath)
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlElement xmlElement = xmlDocument.CreateElement(bpeuss.vskuhw("", 57764));
			xmlElement.InnerText = xpath;
			XmlDsigXPathTransform xmlDsigXPathTransform = new XmlDsigXPathTransform();
			xmlDsigXPathTransform.LoadInnerXml(xmlElement.SelectNodes(bpeuss.vskuhw("", 60419)));
			return xmlDsigXPathTransform;
		}

		/// <summary>
		/// Gets the key value of signature.
		/// </summary>
		/// <param name="signedXml">An instance represents an XML digital signature.</param>
		/// <returns>An instance represents RSA algorithm.</returns>
		private static System.Security.Cryptography.RSA GetRsaKey(SignedXml signedXml)
		{
			System.Security.Cryptography.RSA key = null;
			if (signedXml.KeyInfo != null)
			{
				IEnumerator e = signedXml.KeyInfo.GetEnumerator();
				try
				{
					object keyInfoClause;
					while (e.MoveNext())
					{
						keyInfoClause = e.Current;
						if (!(keyInfoClause is RSAKeyValue))
							continue;
						key = ((RSAKeyValue)keyInfoClause).Key;
						break;
					}
				}
				finally
				{
					if (e is IDisposable disposable)
						disposable.Dispose();
				}
			}
			return key;
		}
	}
}
