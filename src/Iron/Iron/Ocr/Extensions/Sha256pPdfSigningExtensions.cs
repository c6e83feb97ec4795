/*
 * Turns BouncyCastle bch certificates and vjrtyp signature objects into read-only snapshots, and
 * gives typed access to per-document metadata. CertificateInfo.FromCertificate reads each
 * certificate field once, each through SafeGet, so one failing read leaves only that field empty.
 * Later lookups by attribute name resolve through the static AttributeOids table and read the
 * stored subject or issuer names. VerifiedSignature.FromSignature converts the signature's
 * certificate chain with FromCertificate and takes the signer certificate from that list or from a
 * separate signature field. CustomMetadata and MetadataCollection hold a document id and forward
 * reads and writes to a vjrtxf service, which must be assigned through the MetadataService
 * property before any member that uses it is called.
 */
namespace Iron.Ocr.Extensions
{
    public class CertificateInfo
    {
        private readonly string subject;
        private readonly string issuer;
        private readonly string serialNumber;
        private readonly System.DateTime notBefore;
        private readonly System.DateTime notAfter;
        /// <summary>
        /// Encoded certificate bytes; kept private and only handed out as a copy through RawData.
        /// </summary>
        private readonly byte[] rawData;
        /// <summary>
        /// Hex SHA-256 of rawData, or null when encoding or hashing failed.
        /// </summary>
        private readonly string fingerprint;
        private readonly string commonName;
        private readonly string organization;
        private readonly string country;
        private readonly string email;
        private readonly string subjectSerialNumber;
        /// <summary>
        /// Kept so GetSubjectAttribute and GetIssuerAttribute can read attributes the constructor
        /// did not copy out; either may be null when reading SubjectDN or IssuerDN failed.
        /// </summary>
        private readonly Org.BouncyCastle.Asn1.X509.doh subjectName;
        private readonly Org.BouncyCastle.Asn1.X509.doh issuerName;
        /// <summary>
        /// Built once in the static constructor; AttributeOids maps attribute names, compared
        /// without regard to case, to OIDs for ResolveAttributeOid.
        /// </summary>
        private static readonly Org.BouncyCastle.Asn1.djw EmailAddressOid;
        private static readonly Org.BouncyCastle.Asn1.djw SubjectAltNameOid;
        private static readonly System.Collections.Generic.Dictionary<string, Org.BouncyCastle.Asn1.djw> AttributeOids;

        /// <summary>
        /// Stores values as given with no checks; any reference may be null and the dates may be
        /// default(DateTime) when FromCertificate could not read them.
        /// </summary>
        internal CertificateInfo(string subject, string issuer, string serialNumber, System.DateTime notBefore, System.DateTime notAfter, byte[] rawData, string fingerprint, string commonName, string organization, string country, string email, string subjectSerialNumber, Org.BouncyCastle.Asn1.X509.doh subjectName, Org.BouncyCastle.Asn1.X509.doh issuerName)
        {
            this.subject = subject;
            this.issuer = issuer;
            this.serialNumber = serialNumber;
            this.notBefore = notBefore;
            this.notAfter = notAfter;
            this.rawData = rawData;
            this.fingerprint = fingerprint;
            this.commonName = commonName;
            this.organization = organization;
            this.country = country;
            this.email = email;
            this.subjectSerialNumber = subjectSerialNumber;
            this.subjectName = subjectName;
            this.issuerName = issuerName;
        }

        /// <summary>
        /// Runs getter and returns its result; any exception is logged with errorMessage and
        /// replaced by fallback, so it never reaches the caller. A getter that simply returns null
        /// yields null without logging.
        /// </summary>
        private static T SafeGet<T>(System.Func<T> getter, string errorMessage, T fallback = default(T))
        {
            try
            {
                return getter();
            }
            catch (System.Exception e)
            {
                EvtaLiaware.Logger.Log(errorMessage, e, (System.ConsoleColor)vjruap.xybvfi(8));
                return fallback;
            }
        }

        /// <summary>
        /// Returns null only for a null certificate; otherwise it returns an instance even when
        /// every read fails, with each failed field left at its fallback: null, or
        /// default(DateTime) for the two dates.
        /// </summary>
        internal static CertificateInfo FromCertificate(Org.BouncyCastle.X509.bch certificate)
        {
            if (certificate == null)
                return null;
            string subject = SafeGet<string>(() => certificate.SubjectDN?.ToString(), vjruao.xybvff(78478), null);
            string issuer = SafeGet<string>(() => certificate.IssuerDN?.ToString(), vjruao.xybvff(78545), null);
            // The serial number is turned to text with a looked-up format argument and
            // upper-cased; a null SerialNumber gives null through the ?. chain.
            string serialNumber = SafeGet<string>(() => certificate.SerialNumber?.ToString(vjruap.xybvfi(40))?.ToUpperInvariant(), vjruao.xybvff(78619), null);
            System.DateTime notBefore = SafeGet(() => certificate.NotBefore, vjruao.xybvff(78630), default(System.DateTime));
            System.DateTime notAfter = SafeGet(() => certificate.NotAfter, vjruao.xybvff(78697), default(System.DateTime));
            // Must run before the fingerprint line: that lambda reads this local, and a null here,
            // from a failed encoding, makes the fingerprint null too.
            byte[] rawData = SafeGet<byte[]>(() => certificate.GetEncoded(), vjruao.xybvff(78771), null);
            string fingerprint = SafeGet<string>(() => rawData == null ? null : ComputeSha256Hex(rawData), vjruao.xybvff(78791), null);
            // Each subject attribute is read in its own SafeGet call, so one malformed attribute
            // does not blank the others.
            string commonName = SafeGet<string>(() => GetFirstValue(certificate.SubjectDN, Org.BouncyCastle.Asn1.X509.doh.CN), vjruao.xybvff(77846), null);
            string organization = SafeGet<string>(() => GetFirstValue(certificate.SubjectDN, Org.BouncyCastle.Asn1.X509.doh.O), vjruao.xybvff(77862), null);
            string country = SafeGet<string>(() => GetFirstValue(certificate.SubjectDN, Org.BouncyCastle.Asn1.X509.doh.C), vjruao.xybvff(77932), null);
            string subjectSerialNumber = SafeGet<string>(() => GetFirstValue(certificate.SubjectDN, Org.BouncyCastle.Asn1.X509.doh.SerialNumber), vjruao.xybvff(78001), null);
            // GetEmail can throw while parsing the extension it reads; that is caught here and the
            // email becomes null.
            string email = SafeGet<string>(() => GetEmail(certificate), vjruao.xybvff(78070), null);
            // The name objects themselves are kept for later attribute lookups by name.
            var subjectName = SafeGet<Org.BouncyCastle.Asn1.X509.doh>(() => certificate.SubjectDN, vjruao.xybvff(78085), null);
            var issuerName = SafeGet<Org.BouncyCastle.Asn1.X509.doh>(() => certificate.IssuerDN, vjruao.xybvff(78158), null);
            return new CertificateInfo(subject, issuer, serialNumber, notBefore, notAfter, rawData, fingerprint, commonName, organization, country, email, subjectSerialNumber, subjectName, issuerName);
        }

        private static string GetEmail(Org.BouncyCastle.X509.bch certificate)
        {
            // A non-blank value under EmailAddressOid in the subject name wins; only otherwise is
            // the extension searched.
            string text = GetFirstValue(certificate.SubjectDN, EmailAddressOid);
            if (!string.IsNullOrWhiteSpace(text))
                return text;
            return GetEmailFromSubjectAltName(certificate);
        }

        /// <summary>
        /// Walks the entries of the SubjectAltNameOid extension and returns the text of the first
        /// entry whose TagNo equals the looked-up tag number and whose Name is non-blank; null when
        /// the extension is absent or nothing matches. Parse failures throw to the caller.
        /// </summary>
        private static string GetEmailFromSubjectAltName(Org.BouncyCastle.X509.bch certificate)
        {
            Org.BouncyCastle.Asn1.dia extensionValue = certificate.GetExtensionValue(SubjectAltNameOid);
            if (extensionValue == null)
                return null;
            // GetExtensionValue gives a dia wrapper; its octets hold the encoded value, which is
            // parsed with dhz.FromByteArray and read as a die collection of dht entries.
            Org.BouncyCastle.Asn1.dia octets = Org.BouncyCastle.Asn1.dia.GetInstance((object)extensionValue);
            Org.BouncyCastle.Asn1.die names = Org.BouncyCastle.Asn1.die.GetInstance((object)Org.BouncyCastle.Asn1.dhz.FromByteArray(octets.GetOctets()));
            foreach (Org.BouncyCastle.Asn1.dht entry in names)
            {
                Org.BouncyCastle.Asn1.X509.dmo name = Org.BouncyCastle.Asn1.X509.dmo.GetInstance((object)entry);
                // Entries with other tags are skipped, as are matching entries whose Name is null
                // or blank.
                if (name.TagNo == vjruap.xybvfi(1))
                {
                    string text = name.Name?.ToString();
                    if (!string.IsNullOrWhiteSpace(text))
                        return text;
                }
            }
            return null;
        }

        /// <summary>
        /// The SHA256 instance is disposed by the using block once the digest is taken.
        /// </summary>
        private static string ComputeSha256Hex(byte[] data)
        {
            using (System.Security.Cryptography.SHA256 sHA = System.Security.Cryptography.SHA256.Create())
            {
                byte[] value = sHA.ComputeHash(data);
                // BitConverter.ToString gives uppercase hex pairs joined by hyphens, 64 hex digits
                // for the 32-byte digest; Replace then removes every occurrence of the looked-up
                // string from that text.
                return System.BitConverter.ToString(value).Replace(vjruao.xybvff(78226), "");
            }
        }

        /// <summary>
        /// Returns the text of one value stored under oid, or null when name is null, the list is
        /// missing or too short, or the chosen value is null or blank; values are returned
        /// untrimmed.
        /// </summary>
        private static string GetFirstValue(Org.BouncyCastle.Asn1.X509.doh name, Org.BouncyCastle.Asn1.djw oid)
        {
            if (name == null)
                return null;
            System.Collections.IList valueList = name.GetValueList(oid);
            // The Count check uses the same looked-up value as the index read below.
            if (valueList != null && valueList.Count > vjruap.xybvfi(0))
            {
                string text = valueList[vjruap.xybvfi(0)]?.ToString();
                if (!string.IsNullOrWhiteSpace(text))
                    return text;
            }
            return null;
        }

        /// <summary>
        /// Turns an attribute name into an OID: blank input gives null; a trimmed name found in
        /// AttributeOids gives its mapped OID; other text containing the looked-up marker string is
        /// parsed directly as a djw, with a parse failure logged and giving null; anything else
        /// gives null.
        /// </summary>
        private static Org.BouncyCastle.Asn1.djw ResolveAttributeOid(string attribute)
        {
            if (string.IsNullOrWhiteSpace(attribute))
                return null;
            Org.BouncyCastle.Asn1.djw oid;
            if (AttributeOids.TryGetValue(attribute.Trim(), out oid))
                return oid;
            // The marker check runs on the untrimmed text, while the lookup above and the parse
            // below use the trimmed text.
            if (attribute.Contains(vjruao.xybvff(78224)))
            {
                try
                {
                    return new Org.BouncyCastle.Asn1.djw(attribute.Trim());
                }
                catch (System.Exception e)
                {
                    EvtaLiaware.Logger.Log(vjruao.xybvff(78230) + attribute + vjruao.xybvff(78256), e, (System.ConsoleColor)vjruap.xybvfi(8));
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves attribute and reads it from the subject name stored at construction; an unknown
        /// name, a null stored name and any exception all give null, the last one also logged.
        /// </summary>
        public string GetSubjectAttribute(string attribute)
        {
            try
            {
                Org.BouncyCastle.Asn1.djw oid = ResolveAttributeOid(attribute);
                if (oid == null)
                    return null;
                return GetFirstValue(subjectName, oid);
            }
            catch (System.Exception e)
            {
                EvtaLiaware.Logger.Log(vjruao.xybvff(78263) + attribute + vjruao.xybvff(78274), e, (System.ConsoleColor)vjruap.xybvfi(8));
                return null;
            }
        }

        /// <summary>
        /// Same steps as GetSubjectAttribute, but reads the stored issuer name.
        /// </summary>
        public string GetIssuerAttribute(string attribute)
        {
            try
            {
                Org.BouncyCastle.Asn1.djw oid = ResolveAttributeOid(attribute);
                if (oid == null)
                    return null;
                return GetFirstValue(issuerName, oid);
            }
            catch (System.Exception e)
            {
                EvtaLiaware.Logger.Log(vjruao.xybvff(78326) + attribute + vjruao.xybvff(77324), e, (System.ConsoleColor)vjruap.xybvfi(8));
                return null;
            }
        }

        public string Subject
        {
            get
            {
                return subject;
            }
        }

        public string Issuer
        {
            get
            {
                return issuer;
            }
        }

        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
        }

        public System.DateTime NotBefore
        {
            get
            {
                return notBefore;
            }
        }

        public System.DateTime NotAfter
        {
            get
            {
                return notAfter;
            }
        }

        public byte[] RawData
        {
            get
            {
                // Clone returns a new array on each read, so callers cannot change the stored
                // bytes; a null array stays null.
                return (byte[])rawData?.Clone();
            }
        }

        public string Fingerprint
        {
            get
            {
                return fingerprint;
            }
        }

        public string CommonName
        {
            get
            {
                return commonName;
            }
        }

        public string Organization
        {
            get
            {
                return organization;
            }
        }

        public string Country
        {
            get
            {
                return country;
            }
        }

        public string Email
        {
            get
            {
                return email;
            }
        }

        public string SubjectSerialNumber
        {
            get
            {
                return subjectSerialNumber;
            }
        }

        /// <summary>
        /// A default NotAfter marks a date FromCertificate could not read; then no comparison is
        /// made and the constant expression below is returned.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                System.DateTime dateTime = NotAfter;
                System.DateTime dateTime2 = default(System.DateTime);
                if (dateTime != dateTime2)
                {
                    System.DateTime utcNow = System.DateTime.UtcNow;
                    dateTime2 = NotAfter;
                    // ToUniversalTime treats an Unspecified kind as local time, and the test is
                    // strict, so at the exact NotAfter instant the certificate is not yet expired.
                    return utcNow > dateTime2.ToUniversalTime();
                }
                return vjruap.xybvfi(0) != 0;
            }
        }

        /// <summary>
        /// Both bounds must be non-default, otherwise the constant expression at the end is
        /// returned. With both set, moment and bounds are compared in UTC and both ends are
        /// inclusive: a moment equal to NotBefore or to NotAfter passes both checks.
        /// </summary>
        public bool IsValidAt(System.DateTime moment)
        {
            System.DateTime dateTime = NotBefore;
            System.DateTime dateTime2 = default(System.DateTime);
            if (dateTime != dateTime2)
            {
                dateTime2 = NotAfter;
                dateTime = default(System.DateTime);
                if (dateTime2 != dateTime)
                {
                    System.DateTime dateTime3 = moment.ToUniversalTime();
                    dateTime = NotBefore;
                    if (dateTime3 >= dateTime.ToUniversalTime())
                    {
                        System.DateTime dateTime4 = moment.ToUniversalTime();
                        dateTime = NotAfter;
                        return dateTime4 <= dateTime.ToUniversalTime();
                    }
                }
            }
            return vjruap.xybvfi(0) != 0;
        }

        /// <summary>
        /// Fills selected slots of an array sized by a looked-up count and formats them with a
        /// looked-up format string; slots left unset stay null, which string.Format renders as
        /// empty text.
        /// </summary>
        public override string ToString()
        {
            string format = vjruao.xybvff(77360);
            object[] array = new object[vjruap.xybvfi(14)];
            array[vjruap.xybvfi(0)] = Subject;
            array[vjruap.xybvfi(1)] = Issuer;
            array[vjruap.xybvfi(4)] = SerialNumber;
            array[vjruap.xybvfi(6)] = NotBefore;
            array[vjruap.xybvfi(8)] = NotAfter;
            return string.Format(format, array);
        }

        /// <summary>
        /// Runs once before first use of the type. The dictionary uses OrdinalIgnoreCase; its
        /// collection initializer calls Add, so two keys equal under that comparer would throw and
        /// break initialization of the whole type. Two keys map to doh.Surname, and the last entry
        /// builds its OID from a looked-up string.
        /// </summary>
        static CertificateInfo()
        {
            EmailAddressOid = new Org.BouncyCastle.Asn1.djw(vjruao.xybvff(77408));
            SubjectAltNameOid = new Org.BouncyCastle.Asn1.djw(vjruao.xybvff(77461));
            AttributeOids = new System.Collections.Generic.Dictionary<string, Org.BouncyCastle.Asn1.djw>(System.StringComparer.OrdinalIgnoreCase) { { vjruao.xybvff(77443), Org.BouncyCastle.Asn1.X509.doh.CN }, { vjruao.xybvff(77446), Org.BouncyCastle.Asn1.X509.doh.O }, { vjruao.xybvff(77444), Org.BouncyCastle.Asn1.X509.doh.OU }, { vjruao.xybvff(77499), Org.BouncyCastle.Asn1.X509.doh.C }, { vjruao.xybvff(77497), Org.BouncyCastle.Asn1.X509.doh.L }, { vjruao.xybvff(77503), Org.BouncyCastle.Asn1.X509.doh.ST }, { vjruao.xybvff(77490), EmailAddressOid }, { vjruao.xybvff(77488), Org.BouncyCastle.Asn1.X509.doh.SerialNumber }, { vjruao.xybvff(77485), Org.BouncyCastle.Asn1.X509.doh.Surname }, { vjruao.xybvff(77472), Org.BouncyCastle.Asn1.X509.doh.T }, { vjruao.xybvff(77478), Org.BouncyCastle.Asn1.X509.doh.GivenName }, { vjruao.xybvff(77532), Org.BouncyCastle.Asn1.X509.doh.Surname }, { vjruao.xybvff(77524), Org.BouncyCastle.Asn1.X509.doh.UID }, { vjruao.xybvff(77512), new Org.BouncyCastle.Asn1.djw(vjruao.xybvff(77555)) } };
        }
    }

    /// <summary>
    /// Result of verifying one signature: names, times and certificates fixed at construction, plus
    /// Status, Messages and DigestAlgorithm, which are set through property setters in object
    /// initializers.
    /// </summary>
    public class VerifiedSignature
    {
        private readonly string contact;
        private readonly string signatureName;
        private readonly string signerName;
        private readonly System.DateTime signingTime;
        private readonly string location;
        private readonly string reason;
        /// <summary>
        /// Not readonly: DigestAlgorithm, Status and Messages are assigned after construction
        /// through their setters.
        /// </summary>
        private string digestAlgorithm;
        private vjrtzl status;
        private System.Collections.Generic.List<string> messages;
        private readonly CertificateInfo signerCertificate;
        /// <summary>
        /// Never null after either constructor; starts as an empty array.
        /// </summary>
        private readonly System.Collections.Generic.IReadOnlyList<CertificateInfo> certificates;

        /// <summary>
        /// Builds a new object on each read, with null names, a MinValue signing time, a looked-up
        /// status and one looked-up message, so a caller changing its Messages list affects no
        /// other instance.
        /// </summary>
        internal static VerifiedSignature Unsigned
        {
            get
            {
                return new VerifiedSignature(null, null, null, null, null, System.DateTime.MinValue)
                {
                    Status = (vjrtzl)vjruap.xybvfi(6),
                    Messages = new System.Collections.Generic.List<string>() { vjruao.xybvff(77544) }
                };
            }
        }

        /// <summary>
        /// Leaves signerCertificate null; messages starts as a new empty list.
        /// </summary>
        internal VerifiedSignature(string signatureName, string signerName, string reason, string location, string contact, System.DateTime signingTime)
        {
            messages = new System.Collections.Generic.List<string>();
            certificates = System.Array.Empty<CertificateInfo>();
            this.signatureName = signatureName;
            this.signerName = signerName;
            this.reason = reason;
            this.location = location;
            this.signingTime = signingTime;
            this.contact = contact;
        }

        internal VerifiedSignature(string signatureName, string signerName, string reason, string location, string contact, System.DateTime signingTime, CertificateInfo signerCertificate, System.Collections.Generic.IReadOnlyList<CertificateInfo> certificates) : this(signatureName, signerName, reason, location, contact, signingTime)
        {
            this.signerCertificate = signerCertificate;
            // A null list becomes an empty array so Certificates is never null.
            this.certificates = certificates ?? System.Array.Empty<CertificateInfo>();
        }

        /// <summary>
        /// Maps the signature's chain (tisauj) through FromCertificate and drops null results; a
        /// failure there is logged and leaves the list empty. The signer certificate is the list
        /// element at the looked-up index when the list is longer than that index; otherwise
        /// FromCertificate on tisaul is tried, a failure being logged and leaving it null. The
        /// messages list is stored as passed.
        /// </summary>
        internal static VerifiedSignature FromSignature(vjrtyp signature, vjrtzl status, System.Collections.Generic.List<string> messages)
        {
            System.Collections.Generic.IReadOnlyList<CertificateInfo> signers = System.Array.Empty<CertificateInfo>();
            try
            {
                Org.BouncyCastle.X509.bch[] chain = signature.tisauj;
                if (chain != null && chain.Length != 0)
                {
                    // ToList forces FromCertificate to run here inside the try, so its exceptions
                    // are caught below rather than surfacing on a later enumeration.
                    signers = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(chain, certificate => CertificateInfo.FromCertificate(certificate)), info => info != null)).AsReadOnly();
                }
            }
            catch (System.Exception e)
            {
                EvtaLiaware.Logger.Log(vjruao.xybvff(77577), e, (System.ConsoleColor)vjruap.xybvfi(8));
            }
            CertificateInfo subjectCertificate = null;
            if (signers.Count > vjruap.xybvfi(0))
            {
                subjectCertificate = signers[vjruap.xybvfi(0)];
            }
            else
            {
                try
                {
                    subjectCertificate = CertificateInfo.FromCertificate(signature.tisaul);
                }
                catch (System.Exception e2)
                {
                    EvtaLiaware.Logger.Log(vjruao.xybvff(77659), e2, (System.ConsoleColor)vjruap.xybvfi(8));
                }
            }
            // Contact is always the empty string on this path; the signer name comes from sxxndx()
            // and the other strings and the signing time from signature fields.
            return new VerifiedSignature(signature.tisaun, signature.sxxndx(), signature.tisaui, signature.tisaug, "", signature.tisauk, subjectCertificate, signers)
            {
                DigestAlgorithm = signature.sxxned(),
                Status = status,
                Messages = messages
            };
        }

        /// <summary>
        /// Builds one summary line from alternating looked-up labels and values; when a signer
        /// certificate is present, its subject and serial number are appended with string.Concat,
        /// which treats null pieces as empty.
        /// </summary>
        public override string ToString()
        {
            string format = vjruao.xybvff(77679);
            object[] array = new object[vjruap.xybvfi(40)];
            array[vjruap.xybvfi(0)] = vjruao.xybvff(77776);
            array[vjruap.xybvfi(1)] = Status;
            array[vjruap.xybvfi(4)] = vjruao.xybvff(77771);
            array[vjruap.xybvfi(6)] = IsValid;
            array[vjruap.xybvfi(8)] = vjruao.xybvff(77773);
            array[vjruap.xybvfi(14)] = SignatureName;
            array[vjruap.xybvfi(12)] = vjruao.xybvff(77823);
            array[vjruap.xybvfi(27)] = SignerName;
            array[vjruap.xybvfi(13)] = vjruao.xybvff(77806);
            array[vjruap.xybvfi(33)] = Reason;
            array[vjruap.xybvfi(34)] = vjruao.xybvff(76824);
            array[vjruap.xybvfi(35)] = Location;
            array[vjruap.xybvfi(36)] = vjruao.xybvff(76808);
            array[vjruap.xybvfi(37)] = SigningTime;
            array[vjruap.xybvfi(38)] = vjruao.xybvff(76804);
            array[vjruap.xybvfi(39)] = DigestAlgorithm;
            string text = string.Format(format, array);
            if (SignerCertificate != null)
            {
                string[] array2 = new string[vjruap.xybvfi(14)];
                array2[vjruap.xybvfi(0)] = text;
                array2[vjruap.xybvfi(1)] = vjruao.xybvff(76851);
                array2[vjruap.xybvfi(4)] = SignerCertificate.Subject;
                array2[vjruap.xybvfi(6)] = vjruao.xybvff(76845);
                array2[vjruap.xybvfi(8)] = SignerCertificate.SerialNumber;
                text = string.Concat(array2);
            }
            return text;
        }

        public string Contact
        {
            get
            {
                return contact;
            }
        }

        public string SignatureName
        {
            get
            {
                return signatureName;
            }
        }

        public string SignerName
        {
            get
            {
                return signerName;
            }
        }

        public System.DateTime SigningTime
        {
            get
            {
                return signingTime;
            }
        }

        public string Location
        {
            get
            {
                return location;
            }
        }

        public string Reason
        {
            get
            {
                return reason;
            }
        }

        public string DigestAlgorithm
        {
            get
            {
                return digestAlgorithm;
            }
            // Private setter: only code inside VerifiedSignature, such as FromSignature's
            // initializer, can set it.
            private set
            {
                digestAlgorithm = value;
            }
        }

        public vjrtzl Status
        {
            get
            {
                return status;
            }
            internal set
            {
                status = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so a caller's changes are seen by this object; the
        /// internal setter accepts null.
        /// </summary>
        public System.Collections.Generic.List<string> Messages
        {
            get
            {
                return messages;
            }
            internal set
            {
                messages = value;
            }
        }

        /// <summary>
        /// A non-default Status is valid only when its integer value equals the looked-up number; a
        /// default Status skips that test and returns the constant expression below.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (Status != default(vjrtzl))
                    return (int)Status == vjruap.xybvfi(1);
                return vjruap.xybvfi(1) != 0;
            }
        }

        public CertificateInfo SignerCertificate
        {
            get
            {
                return signerCertificate;
            }
        }

        /// <summary>
        /// Each certificate from the chain that converted, in chain order; empty, never null.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<CertificateInfo> Certificates
        {
            get
            {
                return certificates;
            }
        }
    }

    /// <summary>
    /// Indexer-style access to arbitrary metadata keys of one document, forwarding each call to
    /// MetadataService with the stored document id.
    /// </summary>
    internal class CustomMetadata
    {
        private readonly EvtaLiaware.Abstractions.Pdf.IDocumentId documentId;
        private vjrtxf metadataService;

        /// <summary>
        /// The constructor does not set this service; it must be assigned before the indexer, Add
        /// or Remove is used, or those calls throw NullReferenceException.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Bindable(false)]
        [Ninject.eoi]
        [System.ComponentModel.Browsable(false)]
        public vjrtxf MetadataService
        {
            get
            {
                return metadataService;
            }
            set
            {
                metadataService = value;
            }
        }

        /// <summary>
        /// Get and set go straight to the service; what a missing key returns is decided by
        /// GetMetadata.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return MetadataService.GetMetadata(documentId, key);
            }
            set
            {
                MetadataService.SetMetadata(documentId, key, value);
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        public CustomMetadata(EvtaLiaware.Abstractions.Pdf.IDocumentId documentId)
        {
            // Rejects a null id at construction, so each later service call gets a non-null
            // document id.
            if (documentId == null)
                throw new System.ArgumentNullException(vjruao.xybvff(76892), vjruao.xybvff(76875));
            this.documentId = documentId;
        }

        /// <summary>
        /// Makes the same service call as the indexer setter.
        /// </summary>
        public void Add(string key, string value)
        {
            MetadataService.SetMetadata(documentId, key, value);
        }

        /// <summary>
        /// The result does not come from RemoveMetadataKey; the method returns the same constant
        /// expression whatever that call did.
        /// </summary>
        public bool Remove(string key)
        {
            MetadataService.RemoveMetadataKey(documentId, key);
            return vjruap.xybvfi(1) != 0;
        }
    }

    /// <summary>
    /// Typed properties for named metadata entries of one document plus key and dictionary
    /// operations, all forwarded to MetadataService with the stored document id; dates are
    /// converted to and from text by a vjrtxd instance.
    /// </summary>
    internal class MetadataCollection
    {
        private readonly EvtaLiaware.Abstractions.Pdf.IDocumentId documentId;
        private vjrtxf metadataService;
        private readonly vjrtxd dateConverter;
        private readonly CustomMetadata customProperties;

        /// <summary>
        /// Must be assigned before any property or method here is used; the constructor does not
        /// set it.
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [Ninject.eoi]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public vjrtxf MetadataService
        {
            get
            {
                return metadataService;
            }
            set
            {
                metadataService = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MetadataCollection(EvtaLiaware.Abstractions.Pdf.IDocumentId documentId)
        {
            dateConverter = new vjrtxd();
            if (documentId == null)
                throw new System.ArgumentNullException(vjruao.xybvff(76955), vjruao.xybvff(76958));
            this.documentId = documentId;
            // CustomProperties shares this document id but gets its own MetadataService, which
            // this constructor leaves unset and which must be assigned separately.
            customProperties = new CustomMetadata(documentId);
        }

        public string Author
        {
            get
            {
                return MetadataService.GetMetadata(documentId, vjruao.xybvff(76983));
            }
            // The getter and setter of each text property pass their own looked-up key string to
            // the service.
            set
            {
                MetadataService.SetMetadata(documentId, vjruao.xybvff(76974), value);
            }
        }

        public System.DateTime CreationDate
        {
            get
            {
                return GetDate(vjruao.xybvff(76961));
            }
            set
            {
                // The DateTime is turned into text by ffiusn before storing; the getter reads it
                // back through GetDate.
                string value2 = dateConverter.ffiusn(value);
                MetadataService.SetMetadata(documentId, vjruao.xybvff(77010), value2);
            }
        }

        public System.DateTime ModifiedDate
        {
            get
            {
                return GetDate(vjruao.xybvff(77007));
            }
            set
            {
                string value2 = dateConverter.ffiusn(value);
                MetadataService.SetMetadata(documentId, vjruao.xybvff(76999), value2);
            }
        }

        public string Creator
        {
            get
            {
                return MetadataService.GetMetadata(documentId, vjruao.xybvff(77055));
            }
            set
            {
                MetadataService.SetMetadata(documentId, vjruao.xybvff(77047), value);
            }
        }

        public CustomMetadata CustomProperties
        {
            get
            {
                return customProperties;
            }
        }

        public string Keywords
        {
            get
            {
                return MetadataService.GetMetadata(documentId, vjruao.xybvff(77039));
            }
            set
            {
                MetadataService.SetMetadata(documentId, vjruao.xybvff(77028), value);
            }
        }

        public string Producer
        {
            get
            {
                return MetadataService.GetMetadata(documentId, vjruao.xybvff(77085));
            }
            set
            {
                MetadataService.SetMetadata(documentId, vjruao.xybvff(77066), value);
            }
        }

        public string Subject
        {
            get
            {
                return MetadataService.GetMetadata(documentId, vjruao.xybvff(77059));
            }
            set
            {
                MetadataService.SetMetadata(documentId, vjruao.xybvff(77115), value);
            }
        }

        public string Title
        {
            get
            {
                return MetadataService.GetMetadata(documentId, vjruao.xybvff(77107));
            }
            set
            {
                MetadataService.SetMetadata(documentId, vjruao.xybvff(77109), value);
            }
        }

        /// <summary>
        /// Reads the raw string, converts it with ffiuso and returns it in local time. A conversion
        /// failure is logged with the key, raw value and document id and gives DateTime.MinValue;
        /// errors from GetMetadata itself happen before the try and reach the caller.
        /// </summary>
        private System.DateTime GetDate(string key)
        {
            string metadata = MetadataService.GetMetadata(documentId, key);
            try
            {
                System.DateTime dateTime = dateConverter.ffiuso(metadata);
                return dateTime.ToLocalTime();
            }
            catch (System.Exception e)
            {
                EvtaLiaware.Logger.Log(string.Format(vjruao.xybvff(77103), key, metadata, documentId), e, (System.ConsoleColor)vjruap.xybvfi(8));
                return System.DateTime.MinValue;
            }
        }

        /// <summary>
        /// Pass-through to the service for the document's key list.
        /// </summary>
        public System.Collections.Generic.List<string> GetMetadataKeys()
        {
            return MetadataService.GetMetadataKeys(documentId);
        }

        public void RemoveMetadata(string key)
        {
            MetadataService.RemoveMetadataKey(documentId, key);
        }

        /// <summary>
        /// The dictionary methods pass straight through; how SetMetadataDict treats keys absent
        /// from the given dictionary is up to the service.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetMetadataDictionary()
        {
            return MetadataService.GetMetadataDict(documentId);
        }

        public void SetMetadataDictionary(System.Collections.Generic.Dictionary<string, string> metadata)
        {
            MetadataService.SetMetadataDict(documentId, metadata);
        }
    }
}
