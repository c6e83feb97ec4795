using EvtaLiaware;
using EvtaLiaware.Drawing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Ninject;
using Org.BouncyCastle.Security;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///  PDF security and signing settings backed by an X509 certificate,
    ///  with an optional signature image placed on a page.
    /// </summary>
    internal class PdfSecuritySettings
    {


        internal string _IssuerName;

        internal string _Passphrase;

        /// <summary>
        /// The type of encryption to use.
        /// </summary>
        public PdfEncryption EncryptionAlgorithm;

        public string ExtraInfo;

        public DateTime? PasswordExpiration;

        public OcrInput SignatureImage;

        public string StampedBy;

        public string StampForeColor;

        public string StampBackColor;

        public string SignatureHashAlgorithm;

        private X509Certificate2 _certificate;


        /// <summary>
        /// Creates the settings from a base64 encoded certificate and its passphrase.
        /// </summary>
        /// <param name="file">Base64 text of the certificate.</param>
        /// <param name="passphrase">Passphrase to utilize with this certificate.</param>
        /// <param name="extraInfo">Optional extra information.</param>
        public static PdfSecuritySettings FromBase64(string file, string passphrase = null, string extraInfo = null)
        {
            // Longer markers are removed before their shorter forms. Removing "_begin_cert_base64"
            // first would leave a stray "_" from "_begin_cert_base64_", and "_" is not a base64
            // character, so decoding would fail. A null file throws here, before any decoding.
            file = file.Replace("_begin_cert_base64_", null).Replace("_end_cert_base64_", null).Replace("_begin_cert_base64", null)
                       .Replace("begin_cert_base64_", null).Replace("end_cert_base64_", null).Replace("end_cert_base64", null);
            // Throws FormatException when the text left after stripping the markers is not valid
            // base64.
            var bytes = System.Convert.FromBase64String(file);
            // The bytes constructor turns a wrong passphrase into a KeyException, so callers of
            // this method see the same error as callers of that constructor.
            return new PdfSecuritySettings(bytes, passphrase, extraInfo);
        }

        internal void SetCertificate(X509Certificate2 certificate)
        {
            CertificateToSign = certificate;
            // Must run after CertificateToSign is assigned, because InitCertificateSignature reads
            // the issuer from it.
            InitCertificateSignature();
        }


        /// <summary>
        /// Starts at -1 and keeps that value until SignatureStatus is set.
        /// </summary>
        internal int _signatureStatus = -1;

        /// <summary>
        /// Creates the settings from an already loaded X509 certificate.
        /// </summary>
        /// <param name="certificate">The certificate.</param>
        public PdfSecuritySettings(X509Certificate2 certificate)
        {
            SetCertificate(certificate);
        }

        /// <summary>
        /// Creates the settings from a certificate file and its passphrase.
        /// </summary>
        /// <param name="file">Filepath to read certificate from.</param>
        /// <param name="passphrase">Passphrase to utilize with this certificate.</param>
        /// <param name="extraInfo">Optional extra information.</param>
        public PdfSecuritySettings(string file, string passphrase, string extraInfo = null)
        {
            // Exportable lets the private key of the loaded certificate be exported again later.
            // If the certificate fails to load, the passphrase and extra info are not stored.
            SetCertificate(new X509Certificate2(file, passphrase, X509KeyStorageFlags.Exportable));
            _Passphrase = passphrase;
            ExtraInfo = extraInfo;
        }

        /// <summary>
        /// Creates the settings from the bytes of a certificate and its passphrase.
        /// </summary>
        /// <param name="bytes">Certificate data.</param>
        /// <param name="passphrase">Passphrase to utilize with this certificate.</param>
        /// <param name="extraInfo">Optional extra information.</param>
        public PdfSecuritySettings(byte[] bytes, string passphrase, string extraInfo = null)
        {
            try
            {
                // SetCertificate also fills StampedBy from the issuer common name, so the
                // certificate is checked before any field is assigned.
                SetCertificate(new X509Certificate2(bytes, passphrase, X509KeyStorageFlags.Exportable));
            }
            catch (CryptographicException ex)
            {
                // Only failures whose message mentions "password" become a KeyException. Any other
                // CryptographicException is rethrown with its original stack by the bare throw.
                if (ex.Message.Contains("password"))
                {
                    throw new KeyException("The certificate passphrase is not valid.");
                }
                throw;
            }
            // Reached only after the certificate loaded, so Passphrase always belongs to a
            // certificate that opened.
            _Passphrase = passphrase;
            ExtraInfo = extraInfo;
        }

        /// <summary>
        /// Loads the signature image from a file.
        /// </summary>
        /// <param name="filepath">Image file path.</param>
        /// <param name="pageIndex">Index of the page to place the image on.</param>
        /// <param name="rectangle">Area of the image on the page.</param>
        public void LoadSignatureImageFromFile(string filepath, int pageIndex, Rectangle rectangle)
        {
            // The OcrInput constructor rejects a blank path or a null rectangle before any file is
            // read.
            SignatureImage = new OcrInput(filepath, pageIndex, rectangle);
        }

        /// <summary>
        /// Loads the signature image from a stream, reading it from its start and restoring its position afterwards.
        /// </summary>
        /// <param name="stream">Image stream.</param>
        /// <param name="pageIndex">Index of the page to place the image on.</param>
        /// <param name="rectangle">Area of the image on the page.</param>
        public void LoadSignatureImageFromStream(Stream stream, int pageIndex, Rectangle rectangle)
        {
            // Stays 0 when the stream cannot report its position. In that case the restore below
            // tries to move to the start.
            long position = 0;
            // Non-seekable streams throw on Position, and that exception is ignored. Such a stream
            // is then read from wherever it currently is.
            try
            {
                position = stream.Position;
                stream.Position = 0;
            }
            catch (Exception)
            {
            }
            // The image is read to the end of the stream, so the position must be restored
            // afterwards for any later reader.
            SignatureImage = new OcrInput(AnyBitmap.FromStream(stream), pageIndex, rectangle);
            // Failure to restore is ignored as well, so the stream may be left at its end.
            try
            {
                stream.Position = position;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Gets or sets the name of the issuer.
        /// </summary>
        /// <value>The issuer name.</value>
        ///<!-- internal use -->
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string IssuerName
        {
            get { return _IssuerName; }
            set { _IssuerName = value; }
        }

        /// <summary>
        /// Gets or sets the signature status.
        /// </summary>
        /// <value>The signature status.</value>
        ///<!-- internal use -->
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int SignatureStatus
        {
            get { return _signatureStatus; }
            set { _signatureStatus = value; }
        }

        /// <summary>
        /// Gets the passphrase the certificate was loaded with.
        /// </summary>
        /// <value>The passphrase.</value>
        ///<!-- internal use -->
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Passphrase
        {
            get { return _Passphrase; }
        }

        /// <summary>
        /// Gets the X509 certificate.
        /// </summary>
        /// <value>The certificate to sign.</value>
        ///<!-- internal use -->
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public X509Certificate2 CertificateToSign
        {
            get { return _certificate; }
            private set { _certificate = value; }
        }

        /// <summary>
        /// Updates properties after reading certificate.
        /// </summary>
        private void InitCertificateSignature()
        {
            // The issuer distinguished name is split into "key=value" parts. For example,
            // "CN=Signer, O=Org" sets StampedBy to "Signer".
            string[] issuerNameCollection = CertificateToSign.IssuerName.Name.Split(',');
            foreach (string item in issuerNameCollection)
            {
                string[] nameCollection = item.Split('=');
                const StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase;
                // The match ignores case and surrounding spaces. The first CN found wins. When
                // there is no CN, StampedBy keeps its previous value.
                if (nameCollection[0].Trim().Equals("CN", comparisonType))//<-search by (common namee)
                {
                    StampedBy = nameCollection[1].Trim();
                    // Returns at the first match, so a later CN part cannot overwrite StampedBy.
                    return;
                }
            }
        }
    }

    /// <summary>
    ///  An image together with the page index and the rectangle it belongs to.
    /// </summary>
    internal class OcrInput
    {

        /// <summary>
        /// Creates an OcrInput from a bitmap.
        /// </summary>
        /// <param name="bitmap">Bitmap.</param>
        /// <param name="pageIndex">PageIndex.</param>
        /// <param name="rect">Rect.</param>
        public OcrInput(AnyBitmap bitmap, int pageIndex, Rectangle rect)
        {
            // A null bitmap or rectangle fails at construction, so Image and RectOfInterest are
            // never null right after any constructor.
            this.Image = bitmap ?? throw new ArgumentNullException("bitmap");
            this.PageIndex = pageIndex;
            this.RectOfInterest = rect ?? throw new ArgumentNullException("rect");
        }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        public AnyBitmap Image { get; set; }

        /// <summary>
        /// Gets or sets the page index.
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Gets or sets the rectangle of interest.
        /// </summary>
        public Rectangle RectOfInterest { get; set; }


        public OcrInput(string filepath, int pageIndex, Rectangle rectangle)
        {
            // A whitespace-only path is rejected the same way as null, before any file access.
            if (string.IsNullOrWhiteSpace(filepath))
            {
                throw new ArgumentNullException("filepath");
            }
            // The file is loaded right away, so a missing or unreadable file fails here rather
            // than at signing time.
            Image = AnyBitmap.FromFile(filepath);
            PageIndex = pageIndex;
            RectOfInterest = rectangle ?? throw new ArgumentNullException("rectangle");
        }

        public OcrInput(byte[] data, int pageIndex, Rectangle rectangle)
        {
            // An empty array passes this check and is handed to AnyBitmap as it is.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            Image = AnyBitmap.FromBytes(data);
            PageIndex = pageIndex;
            RectOfInterest = rectangle ?? throw new ArgumentNullException("rectangle");
        }
    }

    /// <summary>
    /// Represents a digital signature public certificate to read and authenticate.
    /// </summary>
    internal class PdfSignatureCertificate
    {

        /// <summary>
        /// One shared instance stands for "no signature". It has a MinValue expiration and
        /// verification set to false. False returns this same object, so a reference comparison
        /// identifies it.
        /// </summary>
        internal static readonly PdfSignatureCertificate NoSignature = new PdfSignatureCertificate(
            null,
            null,
            null,
            null,
            null,
            DateTime.MinValue,
            false);



        /// <summary>
        /// Creates a public certificate object using arguments acquired during initial digital
        /// signature verification.
        /// </summary>
        /// <param name="name">The person or entity that generated the signature.</param>
        /// <param name="signingTime">The signing time.</param>
        /// <param name="issuer">The issuer.</param>
        /// <param name="password">The password.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="expiry">The expiration date.</param>
        /// <param name="signatureVerificationSuccessful">The verification result.</param>
        internal PdfSignatureCertificate(string name, string signingTime, string issuer, string password,
            string emailAddress, DateTime expiry, bool signatureVerificationSuccessful)
        {
            this.StampedBy = name;
            this.EmailAddress = emailAddress;
            this.SigningTime = signingTime;
            this.Issuer = issuer;
            Expiration = expiry;
            this.Password = password;
            this.SignatureVeritificationResult = signatureVerificationSuccessful;
        }


        /// <summary>
        /// Indicates that a Pdf document does not have a signature.
        /// </summary>
        internal static PdfSignatureCertificate False => NoSignature;

        /// <summary>
        /// Indicates the issuer that signed the digital signature.
        /// </summary>
        public string Issuer { get; }

        /// <summary>
        /// Indicates the password that was used to generate the digital signature certificate.
        /// </summary>
        public string Password { get; }

        /// <summary>
        /// Indicates the date of certificate's expiration.
        /// </summary>
        public DateTime Expiration { get; }

        /// <summary>
        /// Indicates the signing time of the digital signature.
        /// </summary>
        public string SigningTime { get; }

        /// <summary>
        /// Indicates the email address associated with the digital signature certificate.
        /// </summary>
        public string EmailAddress { get; }

        /// <summary>
        /// Indicates the person or entity that generated the signature.
        /// </summary>
        public string StampedBy { get; }

        /// <summary>
        /// Indicates the status of the digital signature certificate.
        /// </summary>
        public bool SignatureVeritificationResult { get; }

        public override string ToString()
        {
            // Pairs are written as "Name: value" in a fixed order, with the password included and
            // the email address left out.
            return string.Format("{0}: {1}, {2}: {3}, {4}: {5}, {6}: {7}, {8}: {9}, {10}: {11}",
                "SignatureVeritificationResult", SignatureVeritificationResult,
                "StampedBy", StampedBy,
                "SigningTime", SigningTime,
                "Issuer", Issuer,
                "Password", Password,
                "Expiration", Expiration);
        }
    }

    /// <summary>
    /// A page size given as converted values and as source values in a unit.
    /// </summary>
    internal class PageSize : PageSizeBase
    {
        private double _sourceWidth;

        private double _sourceHeight;

        private double _width;

        private PageSizeUnit _unit;

        private double _height;

        private int _sizeId;

        /// <summary>
        /// All fields stay zero here. SourceWidth and SourceHeight then report FromBaseSize(0).
        /// </summary>
        internal PageSize()
        {
        }

        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public PageSize(int sizeId, double height, double width, PageSizeUnit unit)
        {
            // No source values are set, so SourceWidth and SourceHeight are later derived from
            // these converted values.
            this.SizeId = sizeId;
            this.Width = width;
            this.Height = height;
            this.Unit = unit;
        }

        /// <summary>
        /// Both the converted and the source values are stored as given, with no conversion between
        /// them.
        /// </summary>
        internal PageSize(double width, double height, double sourceWidth, double sourceHeight, PageSizeUnit unit)
        {
            this.Width = width;
            this.Height = height;
            this.SourceWidth = sourceWidth;
            this.SourceHeight = sourceHeight;
            this.Unit = unit;
        }

        /// <summary>
        /// The converted sizes are derived from the source values through
        /// PageSizeConverter.ToBaseSize. SizeId stays 0.
        /// </summary>
        internal PageSize(double sourceWidth, double sourceHeight, PageSizeUnit unit)
        {
            this.SourceWidth = sourceWidth;
            this.SourceHeight = sourceHeight;
            this.Width = PageSizeConverter.ToBaseSize(this.SourceWidth);
            this.Height = PageSizeConverter.ToBaseSize(this.SourceHeight);
            this.Unit = unit;
        }

        internal PageSize(double sourceWidth, double sourceHeight, PageSizeUnit unit, int sizeId)
        {
            this.SizeId = sizeId;
            this.SourceWidth = sourceWidth;
            this.SourceHeight = sourceHeight;
            this.Width = PageSizeConverter.ToBaseSize(this.SourceWidth);
            this.Height = PageSizeConverter.ToBaseSize(this.SourceHeight);
            this.Unit = unit;
        }

        /// <summary>
        /// Gets the converted width.
        /// </summary>
        public double Width
        {
            get { return _width; }
            private set { _width = value; }
        }

        /// <summary>
        /// Gets the unit of the source values.
        /// </summary>
        public PageSizeUnit Unit
        {
            get { return _unit; }
            private set { _unit = value; }
        }

        /// <summary>
        /// Gets the source width, or the width converted back when no source width was set.
        /// </summary>
        public double SourceWidth
        {
            get
            {
                // The negated comparison also treats zero, negatives and NaN as "not set" and
                // falls back to converting Width back.
                if (!(_sourceWidth > 0))
                {
                    return PageSizeConverter.FromBaseSize(this.Width);
                }
                return _sourceWidth;
            }
            private set { _sourceWidth = value; }
        }

        /// <summary>
        /// Gets the source height, or the height converted back when no source height was set.
        /// </summary>
        public double SourceHeight
        {
            get
            {
                // Same rule as SourceWidth: zero, negatives and NaN fall back to converting Height
                // back.
                if (!(_sourceHeight > 0))
                {
                    return PageSizeConverter.FromBaseSize(this.Height);
                }
                return _sourceHeight;
            }
            private set { _sourceHeight = value; }
        }

        /// <summary>
        /// Gets the converted height.
        /// </summary>
        public double Height
        {
            get { return _height; }
            private set { _height = value; }
        }

        /// <summary>
        /// Gets the size identifier.
        /// </summary>
        public int SizeId
        {
            get { return _sizeId; }
            private set { _sizeId = value; }
        }
    }

    /// <summary>
    /// Dictionary-style access to the metadata of a PDF document.
    /// </summary>
    internal class PdfMetadataDictionary
    {
        /// <summary>
        /// Default constructor 
        /// </summary>
        /// <param name="document">The pdfDocument</param>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public PdfMetadataDictionary(IPdfDocumentId document)
        {
            // The document is checked before anything else. The adapter is not set here; Ninject
            // injects it afterwards.
            if (document == null)
            {
                throw new ArgumentNullException("document", "param document is required");
            }
            this.document = document;
        }

        /// <summary>
        /// The adapter for adapting access to the values within the PDF's Metadata dictionary.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Ninject.InjectAttribute]
        public MetadataDictionaryAdapter adapter { get; set; }

        /// <summary>
        /// Indexers.  This enables the PdfDocument metadata dictionary to be
        /// accessed using the dictionary['key'] = value notation.
        /// </summary>
        [IndexerName("Metadata")]
        public string this[string key]
        {
            get
            {
                // Reads straight through the adapter on each access, so nothing is cached in this
                // object.
                return this.adapter.GetMetadata(this.document, key);
            }
            set
            {
                this.adapter.SetMetadata(this.document, key, value);
            }
        }

        /// <summary>
        /// Set the metadata at the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void SetMetadata(string key, string value)
        {
            this.adapter.SetMetadata(this.document, key, value);
        }

        /// <summary>
        /// Removes the key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Success value</returns>
        public bool RemoveKey(string key)
        {
            this.adapter.RemoveMetadataKey(this.document, key);
            // Always returns true, whatever the adapter did with the key.
            return true;
        }

        /// <summary>
        /// The document associated with the dictionary.
        /// </summary>
        private readonly IPdfDocumentId document;
    }

    /// <summary>
    ///  Wraps the PDF native metadata properties such that their setters automatically update the appropriate
    ///  PDF metadata values in the PDF document.
    /// </summary>
    internal class PdfMetadata
    {


        /// <summary>
        /// Initializes a new instance of the <see cref="PdfMetadata"/> class.
        /// </summary>
        /// <param name="document">Document.</param>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public PdfMetadata(IPdfDocumentId document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "param 'document' is required");
            }
            this.document = document;
            // The dictionary wraps the same document, so writes through MetadataDictionary and
            // through these properties reach the same metadata. The dictionary gets its own
            // adapter only when it is injected separately.
            this.dict = new PdfMetadataDictionary(document);
        }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        public string Author
        {
            get
            {
                return this.adapter.GetMetadata(document, "Author");
            }
            set
            {
                this.adapter.SetMetadata(document, "Author", value);
            }
        }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>The creation date.</value>
        public DateTime CreationDate
        {
            get
            {
                return this.GetDateMetadata("CreationDate");
            }
            set
            {
                // Dates are stored as PDF date strings produced by the converter, not as DateTime
                // text.
                var metadataValue = this.dateConverter.ToPdfDateString(value);
                this.adapter.SetMetadata(document, "CreationDate", metadataValue);
            }
        }

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>The modified date.</value>
        public DateTime ModifiedDate
        {
            get
            {
                // "ModDate" is the PDF key name, which differs from the property name.
                return this.GetDateMetadata("ModDate");
            }
            set
            {
                var metadataValue = this.dateConverter.ToPdfDateString(value);
                this.adapter.SetMetadata(document, "ModDate", metadataValue);
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get
            {
                // Description reads and writes the "Title" key. No separate description key is
                // used.
                return this.adapter.GetMetadata(document, "Title"); // note that this is associated with the Title of the PDF, but is exposed as "Description"
            }
            set
            {
                this.adapter.SetMetadata(document, "Title", value); // note that this is associated with the Title of the PDF, but is exposed as "Description"
            }
        }

        /// <summary>
        /// Gets or sets the producer.
        /// </summary>
        /// <value>The producer.</value>
        public string Producer
        {
            get
            {
                return this.adapter.GetMetadata(document, "Producer");
            }
            set
            {
                this.adapter.SetMetadata(document, "Producer", value);
            }
        }

        /// <summary>
        /// Gets or sets the keywords.
        /// </summary>
        /// <value>The keywords.</value>
        public string Keywords
        {
            get
            {
                return this.adapter.GetMetadata(document, "Keywords");
            }
            set
            {
                this.adapter.SetMetadata(document, "Keywords", value);
            }
        }

        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        /// <value>The subject.</value>
        public string Subject
        {
            get
            {
                return this.adapter.GetMetadata(document, "Subject");
            }
            set
            {
                this.adapter.SetMetadata(document, "Subject", value);
            }
        }

        /// <summary>
        /// Gets the metadata dictionary wrapper.
        /// </summary>
        public PdfMetadataDictionary MetadataDictionary
        {
            get
            {
                return this.dict;
            }
        }

        /// <summary>
        /// Gets or sets the creator.
        /// </summary>
        /// <value>The creator.</value>
        public string Creator
        {
            get
            {
                return this.adapter.GetMetadata(document, "Creator");
            }
            set
            {
                this.adapter.SetMetadata(document, "Creator", value);
            }
        }

        /// <summary>
        /// Converts the metadata value at the given key to a local DateTime. If the conversion fails, returns DateTime.MinValue
        /// </summary>
        /// <param name="metadataKey">The key of the value to convert.</param>
        /// <returns>A DateTime object with the converted time.</returns>
        private DateTime GetDateMetadata(string metadataKey)
        {
            string metadata = this.adapter.GetMetadata(document, metadataKey);

            try
            {

                // ToLocalTime treats a DateTime of Unspecified kind as UTC, so the converter's
                // result kind decides the shift.
                var from_pdf_string = this.dateConverter.ParsePdfDate(metadata);
                return from_pdf_string.ToLocalTime();

            }
            catch (Exception ex)
            {

                // Any parse failure, including a missing value, is logged with the key, the raw
                // value and the document, rather than thrown.
                Logger.Log(String.Format("Unable to convert {0} value to DateTime ({1}) for {2}", metadataKey, metadata, document), ex, ConsoleColor.DarkRed);

            }

            // DateTime.MinValue is the only signal of an unreadable or absent date, so callers
            // must compare against it.
            return DateTime.MinValue;
        }


        /// <summary>
        /// Gets the metadata keys.
        /// </summary>
        /// <returns>The metadata keys.</returns>
        public List<string> GetMetadataKeys()
        {
            return this.adapter.GetMetadataKeys(document);
        }

        /// <summary>
        /// Removes the key.
        /// </summary>
        /// <param name="key">Key.</param>
        public void RemoveKey(string key)
        {
            this.adapter.RemoveMetadataKey(document, key);
        }

        /// <summary>
        /// Gets the metadata dictionary.
        /// </summary>
        /// <returns>The metadata dictionary.</returns>
        public Dictionary<string, string> GetMetadataDictionary()
        {
            return this.adapter.GetMetadataDict(document);
        }

        /// <summary>
        /// Sets the metadata dictionary.
        /// </summary>
        /// <param name="metadataDict">Metadata dict.</param>
        public void SetMetadataDictionary(Dictionary<string, string> metadataDict)
        {
            this.adapter.SetMetadataDict(document, metadataDict);
        }


        /// <summary>
        /// The PDF document to which the metadata dictionary belongs
        /// </summary>
        private readonly IPdfDocumentId document;


        /// <summary>
        /// A wrapper around the PDF's metadata dictionary that enables direct access to the dictionaries keys
        /// such that when the key's value is set, it updates the PDF dictionary's value appropriately.
        /// </summary>
        private readonly PdfMetadataDictionary dict;

        /// <summary>
        /// Converts between DateTime values and PDF date strings.
        /// </summary>
        private readonly PdfDateConverter dateConverter = new PdfDateConverter();


        /// <summary>
        /// Injected by Ninject through the property. Every metadata member goes through it, so it
        /// throws NullReferenceException until injection.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Ninject.InjectAttribute]
        public MetadataDictionaryAdapter adapter { get; set; }

    }
}
