/*
 * Holds a list of licenses and turns them into an XML document, writes that document out, loads it
 * back, and signs or checks it. ToXDocument builds the document: one element per license from
 * ToXElement, and optionally a signature element from ToSignatureString. ToXml, ToReadableString
 * and both Save overloads all build the document, apply the Encoding, Formatted and
 * AddXmlDeclaration settings, and store it in _document. Parse, LoadXml and both Load overloads go
 * through LoadLicense, which uses XmlLicenseReader with a factory bound to this builder, so
 * unknown restriction or signature-provider names raise this builder's two events. Validate reads
 * the stored _document, so a load, ToXml, Save or Sign call must come first, and a signature
 * provider must be set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Babel.Licensing
{
    /// <summary>
    /// 提供名为 <see cref="ILicenseBuilder"/> 的接口的实现。
    /// </summary>
    internal class XmlLicenseBuilder : ILicenseBuilder, ICreateCustomRestriction, ICreateCustomSignatureProvider, IReadableLicenseString
    {
        /// <summary>
        /// Stays null after the parameterless constructor until it is assigned or LoadLicense takes
        /// one from the loaded XML; Sign and Validate throw while it is null.
        /// </summary>
        private ISignatureProvider _signatureProvider;

        /// <summary>
        /// Keeps insertion order, which is the order license elements are written; AddOrUpdate
        /// moves an updated license to the end.
        /// </summary>
        private List<ILicense> _licenses;

        /// <summary>
        /// Raw signature bytes set by Sign or by LoadLicense; ToSignatureString writes them as
        /// Base64 and Validate checks against them.
        /// </summary>
        private byte[] _signature;

        /// <summary>
        /// The document most recently built or loaded; ToXml, both Save overloads, Sign and
        /// LoadLicense overwrite it, and Validate reads it.
        /// </summary>
        private XDocument _document;

        /// <summary>
        /// Backing delegate for CreateCustomRestriction; the factory raises it through
        /// RaiseCreateCustomRestriction while a license is being loaded.
        /// </summary>
        private EventHandler<CreateCustomRestrictionEventArgs> _createCustomRestrictionHandler;

        /// <summary>
        /// Backing delegate for CreateCustomSignatureProvider; the factory raises it while loading
        /// when it needs a signature provider by name.
        /// </summary>
        private EventHandler<CreateCustomSignatureProviderEventArgs> _createCustomSignatureProviderHandler;

        /// <summary>
        /// Add and remove are lock-free: each builds a new combined delegate from a snapshot and
        /// installs it only if the field still holds that snapshot.
        /// </summary>
        public event EventHandler<CreateCustomRestrictionEventArgs> CreateCustomRestriction
        {
            add
            {
                EventHandler<CreateCustomRestrictionEventArgs> eventHandler = _createCustomRestrictionHandler;
                EventHandler<CreateCustomRestrictionEventArgs> eventHandler2;
                // If another thread changed the field between the read and CompareExchange, the
                // returned value differs from the snapshot and the loop retries, so no concurrent
                // subscription is lost.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<CreateCustomRestrictionEventArgs> value2 = (EventHandler<CreateCustomRestrictionEventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _createCustomRestrictionHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<CreateCustomRestrictionEventArgs> eventHandler = _createCustomRestrictionHandler;
                EventHandler<CreateCustomRestrictionEventArgs> eventHandler2;
                // Same retry loop as add, but with Delegate.Remove; removing a handler that is not
                // subscribed leaves the delegate unchanged.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<CreateCustomRestrictionEventArgs> value2 = (EventHandler<CreateCustomRestrictionEventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _createCustomRestrictionHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Uses the same compare-exchange pattern as CreateCustomRestriction, on the
        /// signature-provider handler field.
        /// </summary>
        public event EventHandler<CreateCustomSignatureProviderEventArgs> CreateCustomSignatureProvider
        {
            add
            {
                EventHandler<CreateCustomSignatureProviderEventArgs> eventHandler = _createCustomSignatureProviderHandler;
                EventHandler<CreateCustomSignatureProviderEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<CreateCustomSignatureProviderEventArgs> value2 = (EventHandler<CreateCustomSignatureProviderEventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _createCustomSignatureProviderHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<CreateCustomSignatureProviderEventArgs> eventHandler = _createCustomSignatureProviderHandler;
                EventHandler<CreateCustomSignatureProviderEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<CreateCustomSignatureProviderEventArgs> value2 = (EventHandler<CreateCustomSignatureProviderEventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref _createCustomSignatureProviderHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        ///     获取或设置用于创建和验证数字签名的签名提供程序。
        /// </summary>
        /// <value>
        ///     默认值为 <see langword="null"/>。
        /// </value>
        public ISignatureProvider SignatureProvider
        {
            get
            {
                return _signatureProvider;
            }
            set
            {
                _signatureProvider = value;
            }
        }

        /// <summary>
        ///     获取 许可文档是否已签名。
        /// </summary>
        /// <value>
        ///     如果 许可文档已签名，则为 <see langword="true"/>；否则为 <see langword="false"/>。
        /// </value>
        public bool HasSignature => _signature != null && _signature.Length > 0;

        /// <summary>
        /// Passed to every XmlWriterSettings and used for the encoding name in the XML declaration;
        /// Initialize sets it to Encoding.Unicode.
        /// </summary>
        public Encoding Encoding { get; set; }

        /// <summary>
        ///     获取或设置一个值，该值指示是否将创建 XML 声明。
        /// </summary>
        /// <value>
        ///     创建 XML 声明返回 <see langword="true"/>； <see langword="false"/>。 默认值为 <see langword="false"/>。
        /// </value>
        public bool AddXmlDeclaration { get; set; }

        /// <summary>
        ///     获取或设置文档的字符形式。
        /// </summary>
        /// <value>
        ///     指定文档是否格式化后再写入的值。 默认值为 <see langword="true"/>。
        /// </value>
        public bool Formatted { get; set; }

        /// <summary>
        ///     初始化 <see cref="XmlLicenseBuilder"/> 类的新实例。
        /// </summary>
        /// <param name="signer">
        ///     用于创建和验证数字签名的签名提供程序。
        /// </param>
        public XmlLicenseBuilder(ISignatureProvider signer)
        {
            // Only this constructor requires a provider; the parameterless one leaves
            // SignatureProvider null.
            if (signer == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130162), 62348));
            }
            SignatureProvider = signer;
            // Initialize does not touch the provider, so the value assigned above survives.
            Initialize();
        }

        /// <summary>
        ///     初始化 <see cref="XmlLicenseBuilder"/> 类的新实例。
        /// </summary>
        public XmlLicenseBuilder()
        {
            Initialize();
        }

        /// <summary>
        /// Shared by both constructors: an empty license list, UTF-16 encoding and indented output;
        /// AddXmlDeclaration keeps its default of false.
        /// </summary>
        private void Initialize()
        {
            _licenses = new List<ILicense>();
            Encoding = Encoding.Unicode;
            Formatted = true;
        }

        /// <summary>
        ///     返回一个使用指定格式进行格式化的字符串。
        /// </summary>
        /// <param name="format">
        ///     一个字符串，用于设置返回字符串的格式。
        /// </param>
        /// <returns>
        ///     包含用指定格式进行格式化的许可文档的字符串。
        /// </returns>
        public string ToReadableString(string format)
        {
            if (format == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130113), 60871));
            }
            // Returns unindented XML when Formatted is off or when format matches a format name
            // from the string table, compared ordinally and ignoring case; any other format text
            // gives indented XML.
            if (!Formatted || string.Equals(format, StringDecryptor.Decrypt(StringTable.Get(130140), 59592), StringComparison.OrdinalIgnoreCase))
            {
                return ToXml(false);
            }
            return ToXml();
        }

        /// <summary>
        ///     将许可载入此许可构建器。
        /// </summary>
        /// <param name="license">
        ///     要分析的许可。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="license"/> 为 <see langword="null"/>。
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     指定的 <paramref name="license"/> 无效。
        /// </exception>
        /// <exception cref="LicenseException">
        ///     <paramref name="license"/> 的格式不正确。
        /// </exception>
        public void Parse(string license)
        {
            if (license == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130136), 61966));
            }
            // Replaces the builder's current licenses rather than merging with them.
            LoadLicense(license);
        }

        private void OnCreateCustomRestriction(CreateCustomRestrictionEventArgs e)
        {
            // Copying the delegate to a local first means a concurrent remove that empties the
            // field between the null check and the call cannot cause a null dereference.
            EventHandler<CreateCustomRestrictionEventArgs> createCustomRestrictionHandler = _createCustomRestrictionHandler;
            if (createCustomRestrictionHandler != null)
            {
                createCustomRestrictionHandler(this, e);
            }
        }

        /// <summary>
        /// Internal entry point so that XmlLicenseBuilderFactory can raise the event, which only
        /// this class can invoke directly.
        /// </summary>
        internal void RaiseCreateCustomRestriction(CreateCustomRestrictionEventArgs e)
        {
            OnCreateCustomRestriction(e);
        }

        private void OnCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs e)
        {
            EventHandler<CreateCustomSignatureProviderEventArgs> createCustomSignatureProviderHandler = _createCustomSignatureProviderHandler;
            if (createCustomSignatureProviderHandler != null)
            {
                createCustomSignatureProviderHandler(this, e);
            }
        }

        /// <summary>
        /// Called by XmlLicenseBuilderFactory.CreateCustomSignatureProvider while a license is
        /// being read.
        /// </summary>
        internal void RaiseCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs e)
        {
            OnCreateCustomSignatureProvider(e);
        }

        /// <summary>
        /// Indentation comes from the formatted argument, not from the Formatted property. The
        /// signed document is rebuilt on every call and stored in _document.
        /// </summary>
        public string ToXml(bool formatted = true)
        {
            _document = ToXDocument(signed: true);
            XmlWriterSettings settings = new XmlWriterSettings();
            StringBuilder stringBuilder = new StringBuilder();
            settings.Indent = formatted;
            settings.Encoding = Encoding;
            settings.OmitXmlDeclaration = !AddXmlDeclaration;
            // A plain StringWriter would report UTF-16, and an XmlWriter over a TextWriter takes
            // its declared encoding from the writer, so EncodedStringWriter is used to carry the
            // Encoding setting.
            using (XmlWriter w = XmlWriter.Create(new EncodedStringWriter(stringBuilder, Encoding), settings))
            {
                // Disposing the XmlWriter flushes it into stringBuilder, so the result must be
                // read after the using block ends.
                _document.Save(w);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        ///     返回此许可构建器的许可。
        /// </summary>
        /// <returns>
        ///     此许可构建器的许可。
        /// </returns>
        public IEnumerable<ILicense> ToLicenses()
        {
            // Returns the internal list itself, not a copy; a later load installs a new list,
            // which this reference will not follow.
            return _licenses;
        }

        /// <summary>
        ///     将许可从 XML 字符串载入此许可构建器。
        /// </summary>
        /// <param name="xml">
        ///     要分析的 XML 字符串。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="xml"/> 为 <see langword="null"/>。
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     指定的 <paramref name="xml"/> 无效。
        /// </exception>
        /// <exception cref="LicenseException">
        ///     <paramref name="xml"/> 的格式不正确。
        /// </exception>
        public void LoadXml(string xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130226), 63235));
            }
            LoadLicense(xml);
        }

        /// <summary>
        ///     从流载入许可并将其转换为许可构建器。
        /// </summary>
        /// <param name="stream">
        ///     发送序列化数据的流。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="stream"/> 为 <see langword="null"/>。
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     指定的 <paramref name="stream"/> 无效。
        /// </exception>
        /// <exception cref="LicenseException">
        ///     <paramref name="stream"/> 的格式不正确。
        /// </exception>
        public void Load(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130232), 59915));
            }
            // Disposing the StreamReader also closes the caller's stream, unlike Save(Stream),
            // which leaves its stream open.
            using (StreamReader streamReader = new StreamReader(stream))
            {
                string license = streamReader.ReadToEnd();
                LoadLicense(license);
            }
        }

        /// <summary>
        ///     从指定的文件载入许可并将其转换为许可构建器。
        /// </summary>
        /// <param name="path">
        ///     包含许可的文件名
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="path"/> 为 <see langword="null"/>。
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     指定的 <paramref name="path"/> 无效。
        /// </exception>
        /// <exception cref="LicenseException">
        ///     <paramref name="path"/> 的格式不正确。
        /// </exception>
        public void Load(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130199), 61463));
            }
            // Reads the whole file with StreamReader's default encoding detection before parsing.
            using (StreamReader streamReader = new StreamReader(path))
            {
                string license = streamReader.ReadToEnd();
                LoadLicense(license);
            }
        }

        /// <summary>
        ///     将许可输出到流中。
        /// </summary>
        /// <param name="stream">
        ///     许可输出到的流。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="stream"/> 为 <see langword="null"/>。
        /// </exception>
        public void Save(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130200), 63685));
            }
            // Rebuilds the signed document and stores it in _document, as ToXml does; indentation
            // here follows the Formatted property.
            _document = ToXDocument(signed: true);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = Formatted;
            settings.OmitXmlDeclaration = !AddXmlDeclaration;
            settings.Encoding = Encoding;
            // Keeps the caller's stream open after the XmlWriter is disposed, so the caller can
            // keep using or close it.
            settings.CloseOutput = false;
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                _document.WriteTo(w);
            }
        }

        /// <summary>
        ///     将许可保存到指定的文件。
        /// </summary>
        /// <param name="path">
        ///     许可输出到的文件。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="path"/> 为 <see langword="null"/>。
        /// </exception>
        public void Save(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130295), 60377));
            }
            _document = ToXDocument(signed: true);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = Formatted;
            settings.OmitXmlDeclaration = !AddXmlDeclaration;
            settings.Encoding = Encoding;
            // XmlWriter.Create with a path creates the file or overwrites an existing one.
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                _document.Save(w);
            }
        }

        /// <summary>
        ///     向此许可构建器添加许可。如果此许可构建器已包含此许可，则将从此构建器中移除原始许可。
        /// </summary>
        /// <param name="license">
        ///     要添加的许可。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="license"/> 为 <see langword="null"/>。
        /// </exception>
        public void AddOrUpdate(ILicense license)
        {
            if (license == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130296), 59702));
            }
            // A match is found by equality or by the same Id, and the old entry is removed before
            // appending. For example, [A, B, C] plus B2 with B's Id gives [A, C, B2].
            int num = InnerIndexOf(license);
            if (num != -1)
            {
                _licenses.RemoveAt(num);
            }
            _licenses.Add(license);
        }

        /// <summary>
        ///     从此许可构建器移除指定许可。
        /// </summary>
        /// <param name="license">
        ///     要移除的许可。
        /// </param>
        /// <returns>
        /// 移除成功则为 <see langword="true"/>；否则为 <see langword="false"/>。
        /// </returns>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="license"/> 为 <see langword="null"/>。
        /// </exception>
        public bool Remove(ILicense license)
        {
            if (license == null)
            {
                throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(130258), 57438));
            }
            // Uses the same match as AddOrUpdate, so a different object with the same Id is also
            // removed; only the first match is removed.
            int num = InnerIndexOf(license);
            if (num == -1)
            {
                return false;
            }
            _licenses.RemoveAt(num);
            return true;
        }

        /// <summary>
        /// Throws InvalidOperationException before any work if no provider is set. The document is
        /// built without a signature element so the signature never covers itself.
        /// </summary>
        public void Sign()
        {
            ISignatureProvider signatureProvider = GetSignatureProvider();
            _document = ToXDocument(signed: false);
            // An XmlDigitalSignature provider receives the document text and signs it itself. Any
            // other provider signs the canonical form, and the bytes are kept in _signature for
            // ToSignatureString to write later.
            if (signatureProvider is XmlDigitalSignature xmlDigitalSignature)
            {
                _signature = xmlDigitalSignature.SignatureValue;
                xmlDigitalSignature.LoadXml(_document.ToString());
                xmlDigitalSignature.Sign();
            }
            else
            {
                DocumentCanonicalizer canonicalizer = new DocumentCanonicalizer();
                _signature = signatureProvider.SignData(canonicalizer.Canonicalize(_document));
            }
        }

        /// <summary>
        /// Uses the stored _document and throws if nothing has been built or loaded yet. A non-XML
        /// provider also needs signature bytes, so GetSignature throws when there are none.
        /// </summary>
        public bool Validate()
        {
            ISignatureProvider signatureProvider = GetSignatureProvider();
            XDocument document = GetDocument();
            if (signatureProvider is XmlDigitalSignature)
            {
                // The XmlDigitalSignature provider checks against its own loaded state; neither
                // the stored document nor _signature is passed here.
                return ((XmlDigitalSignature)signatureProvider).VerifySignature();
            }
            byte[] signature = GetSignature();
            DocumentCanonicalizer canonicalizer = new DocumentCanonicalizer();
            // Must canonicalize the same way as Sign so that identical content produces identical
            // bytes to verify.
            return signatureProvider.VerifyData(canonicalizer.Canonicalize(document), signature);
        }

        /// <summary>
        /// Returns null, and ToXDocument then adds no signature element, when no provider is set,
        /// when an XmlDigitalSignature has an empty key, or when there are no signature bytes.
        /// </summary>
        private XElement ToSignatureString()
        {
            if (_signatureProvider == null)
            {
                return null;
            }
            if (_signatureProvider is XmlDigitalSignature)
            {
                XmlDigitalSignature xmlDigitalSignature = (XmlDigitalSignature)_signatureProvider;
                if (!string.IsNullOrEmpty(xmlDigitalSignature.ClientSideLicenseKey))
                {
                    // The key text is parsed as an XML element, so it must be well-formed or
                    // XElement.Parse throws.
                    return XElement.Parse(xmlDigitalSignature.ClientSideLicenseKey);
                }
                return null;
            }
            if (_signature == null)
            {
                return null;
            }
            XElement xElement = new XElement(StringDecryptor.Decrypt(StringTable.Get(129836), 59373));
            // The resulting order of children is an element carrying the provider's algorithm
            // name, then any data the provider serializes, then the Base64 signature.
            XElement xElement2 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129792), 58769), new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129892), 63225), _signatureProvider.AlgorithmName));
            xElement.Add(xElement2);
            // A writer from CreateWriter appends what it writes as children of xElement; disposing
            // it commits that content before the Base64 element is added.
            using (XmlWriter writer = xElement.CreateWriter())
            {
                SaveSignatureProviderToWriter(_signatureProvider, writer);
            }
            xElement.Add(new XElement(StringDecryptor.Decrypt(StringTable.Get(129897), 60501), Convert.ToBase64String(_signature)));
            return xElement;
        }

        /// <summary>
        /// Only providers that implement ILicenseSerializable write anything; any other provider
        /// contributes nothing beyond the algorithm element.
        /// </summary>
        private static void SaveSignatureProviderToWriter(ISignatureProvider provider, XmlWriter writer)
        {
            if (provider is ILicenseSerializable licenseSerializable)
            {
                licenseSerializable.Write(writer);
            }
        }

        /// <summary>
        /// The root element declares a namespace prefix; ToXElement later resolves a prefix on this
        /// root to qualify restriction type attributes. License elements follow list order, and the
        /// signature element is appended last when signed is true.
        /// </summary>
        private XDocument ToXDocument(bool signed)
        {
            XNamespace xNamespace = XNamespace.Get(StringDecryptor.Decrypt(StringTable.Get(129884), 60292));
            XDocument xDocument = new XDocument(new XElement(StringDecryptor.Decrypt(StringTable.Get(130000), 57539), new XAttribute(XNamespace.Xmlns + StringDecryptor.Decrypt(StringTable.Get(129577), 62585), xNamespace)));
            if (AddXmlDeclaration)
            {
                // A null Encoding gives an empty encoding name in the declaration instead of
                // throwing.
                xDocument.Declaration = new XDeclaration(StringDecryptor.Decrypt(StringTable.Get(129599), 57406), Encoding?.WebName ?? string.Empty, string.Empty);
            }
            foreach (ILicense item in _licenses)
            {
                XElement obj = ToXElement(xDocument, item);
                xDocument.Root.Add(obj);
            }
            if (signed)
            {
                XElement xElement = ToSignatureString();
                if (xElement != null)
                {
                    xDocument.Root.Add(xElement);
                }
            }
            return xDocument;
        }

        /// <summary>
        /// Most attributes and child elements are written only for non-blank strings, set nullable
        /// values or non-empty byte arrays, so absent data leaves no empty attributes behind.
        /// </summary>
        private XElement ToXElement(XDocument document, ILicense license)
        {
            XElement xElement = new XElement(StringDecryptor.Decrypt(StringTable.Get(129541), 61380));
            if (!string.IsNullOrWhiteSpace(license.Id))
            {
                xElement.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129567), 58275), license.Id));
            }
            if (license.IssueDate.HasValue)
            {
                xElement.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129638), 61306), LicenseUtils.FormatDate(license.IssueDate.Value)));
            }
            if (license.ExpireDate.HasValue)
            {
                xElement.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129658), 60811), LicenseUtils.FormatDate(license.ExpireDate.Value)));
            }
            if (license.SupportExpireDate.HasValue)
            {
                xElement.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129629), 60705), LicenseUtils.FormatDate(license.SupportExpireDate.Value)));
            }
            if (!string.IsNullOrWhiteSpace(license.Type))
            {
                xElement.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129673), 58149), license.Type));
            }
            if (license.Sites.HasValue)
            {
                // Sites is written only when it has a value, so zero is still written while null
                // is left out.
                xElement.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129690), 58363), license.Sites));
            }
            // Each assembly string is split by ConstantAssembly.Parse; the name is always written,
            // and version, public key token and culture only when non-null.
            foreach (string assembly in license.Assemblies)
            {
                ConstantAssembly constantAssembly = ConstantAssembly.Parse(assembly);
                XElement xElement2 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129770), 63369));
                xElement2.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129731), 57704), constantAssembly.Name));
                if (constantAssembly.Version != null)
                {
                    xElement2.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129748), 57924), constantAssembly.Version));
                }
                if (constantAssembly.PublicKeyToken != null)
                {
                    xElement2.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129326), 57378), constantAssembly.PublicKeyToken));
                }
                if (constantAssembly.Culture != null)
                {
                    xElement2.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129336), 61489), constantAssembly.Culture));
                }
                xElement.Add(xElement2);
            }
            if (license.Licensee != null)
            {
                Licensee licensee = license.Licensee;
                XElement xElement3 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129391), 62304));
                if (!string.IsNullOrWhiteSpace(licensee.Id))
                {
                    xElement3.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129567), 58275), licensee.Id));
                }
                if (!string.IsNullOrWhiteSpace(licensee.Name))
                {
                    xElement3.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129731), 57704), licensee.Name));
                }
                if (!string.IsNullOrWhiteSpace(licensee.Url))
                {
                    xElement3.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129348), 57736), licensee.Url));
                }
                if (!string.IsNullOrWhiteSpace(licensee.Company))
                {
                    xElement3.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129354), 58110), licensee.Company));
                }
                if (!string.IsNullOrWhiteSpace(licensee.ContactInfo))
                {
                    xElement3.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129444), 57912), licensee.ContactInfo));
                }
                // Binary data is stored as Base64 element text, not as an attribute.
                if (!LicenseUtils.IsNullOrEmpty<byte>(licensee.Data))
                {
                    xElement3.Add(new XElement(StringDecryptor.Decrypt(StringTable.Get(129410), 62189), Convert.ToBase64String(licensee.Data)));
                }
                xElement.Add(xElement3);
            }
            if (license.Product != null)
            {
                Product product = license.Product;
                XElement xElement4 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129431), 61276));
                if (!string.IsNullOrWhiteSpace(product.Id))
                {
                    xElement4.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129567), 58275), product.Id));
                }
                if (!string.IsNullOrWhiteSpace(product.Name))
                {
                    xElement4.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129731), 57704), product.Name));
                }
                if (!string.IsNullOrWhiteSpace(product.Version))
                {
                    xElement4.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129748), 57924), product.Version));
                }
                if (!string.IsNullOrWhiteSpace(product.Url))
                {
                    xElement4.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129348), 57736), product.Url));
                }
                if (!string.IsNullOrWhiteSpace(product.Copyright))
                {
                    xElement4.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129505), 59029), product.Copyright));
                }
                if (!string.IsNullOrWhiteSpace(product.Description))
                {
                    xElement4.Add(new XElement(StringDecryptor.Decrypt(StringTable.Get(129477), 63070), product.Description));
                }
                xElement.Add(xElement4);
            }
            // The components container is added whenever the collection is non-empty, even if
            // every entry is blank and it ends up with no children.
            if (license.Components.Count > 0)
            {
                XElement xElement5 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129059), 62322));
                xElement.Add(xElement5);
                foreach (string component in license.Components)
                {
                    if (!string.IsNullOrWhiteSpace(component))
                    {
                        xElement5.Add(new XElement(StringDecryptor.Decrypt(StringTable.Get(129026), 57867), component));
                    }
                }
            }
            if (license.Restrictions.Count > 0)
            {
                ICollection<Restriction> restrictions = license.Restrictions;
                XElement xElement6 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129126), 57931));
                XNamespace namespaceOfPrefix;
                // An XmlWriter is used so that each restriction's own serializer can write its
                // content inside the element after the standard attributes.
                using (XmlWriter xmlWriter = xElement6.CreateWriter())
                {
                    foreach (Restriction item in restrictions)
                    {
                        // The type attribute is written first, right after the start tag, which
                        // the rewrite below depends on when it replaces attribute index 0.
                        xmlWriter.WriteStartElement(StringDecryptor.Decrypt(StringTable.Get(129091), 60270));
                        xmlWriter.WriteAttributeString(StringDecryptor.Decrypt(StringTable.Get(129673), 58149), item.Name);
                        if (!string.IsNullOrWhiteSpace(item.Id))
                        {
                            xmlWriter.WriteAttributeString(StringDecryptor.Decrypt(StringTable.Get(129567), 58275), item.Id);
                        }
                        if (item.ExpireDate.HasValue)
                        {
                            xmlWriter.WriteAttributeString(StringDecryptor.Decrypt(StringTable.Get(129658), 60811), LicenseUtils.FormatDate(item.ExpireDate.Value));
                        }
                        SaveRestrictionToWriter(item, xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                // Runs after the writer is disposed, so every restriction element has been
                // committed to xElement6 before it is rewritten.
                namespaceOfPrefix = document.Root.GetNamespaceOfPrefix(StringDecryptor.Decrypt(StringTable.Get(129185), 61386));
                foreach (XElement item2 in xElement6.Elements())
                {
                    XAttribute xAttribute = item2.Attribute(StringDecryptor.Decrypt(StringTable.Get(129673), 58149));
                    List<XAttribute> list = item2.Attributes().ToList();
                    // Swaps the unqualified type attribute for one in the resolved namespace with
                    // the same value; ReplaceAttributes keeps the order of the other attributes.
                    list[0] = new XAttribute(namespaceOfPrefix + StringDecryptor.Decrypt(StringTable.Get(129673), 58149), xAttribute.Value);
                    item2.ReplaceAttributes(list);
                }
                xElement.Add(xElement6);
            }
            if (license.Features.Count > 0)
            {
                ICollection<Feature> features = license.Features;
                XElement xElement7 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129207), 61892));
                // A feature with a blank name is skipped entirely, including its Id, dates, key
                // and data.
                foreach (Feature item3 in features)
                {
                    if (!string.IsNullOrWhiteSpace(item3.Name))
                    {
                        XElement xElement8 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129164), 61014));
                        if (!string.IsNullOrWhiteSpace(item3.Id))
                        {
                            xElement8.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129567), 58275), item3.Id));
                        }
                        xElement8.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129731), 57704), item3.Name));
                        if (item3.ExpireDate.HasValue)
                        {
                            xElement8.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129658), 60811), LicenseUtils.FormatDate(item3.ExpireDate.Value)));
                        }
                        if (!string.IsNullOrWhiteSpace(item3.Description))
                        {
                            xElement8.Add(new XElement(StringDecryptor.Decrypt(StringTable.Get(129477), 63070), item3.Description));
                        }
                        if (!LicenseUtils.IsNullOrEmpty<byte>(item3.Key))
                        {
                            xElement8.Add(new XElement(StringDecryptor.Decrypt(StringTable.Get(129254), 61359), Convert.ToBase64String(item3.Key)));
                        }
                        if (!LicenseUtils.IsNullOrEmpty<byte>(item3.Data))
                        {
                            xElement8.Add(new XElement(StringDecryptor.Decrypt(StringTable.Get(129410), 62189), Convert.ToBase64String(item3.Data)));
                        }
                        xElement7.Add(xElement8);
                    }
                }
                // The features container is attached only if at least one feature was kept, unlike
                // the components container.
                if (xElement7.Elements().Count() > 0)
                {
                    xElement.Add(xElement7);
                }
            }
            if (license.Fields.Count > 0)
            {
                ICollection<Field> fields = license.Fields;
                XElement xElement9 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129260), 62634));
                foreach (Field item4 in fields)
                {
                    if (!string.IsNullOrWhiteSpace(item4.Name))
                    {
                        XElement xElement10 = new XElement(StringDecryptor.Decrypt(StringTable.Get(129275), 61961));
                        if (!string.IsNullOrWhiteSpace(item4.Id))
                        {
                            xElement10.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129567), 58275), item4.Id));
                        }
                        xElement10.Add(new XAttribute(StringDecryptor.Decrypt(StringTable.Get(129731), 57704), item4.Name));
                        // A null or empty value leaves the field element with no text;
                        // whitespace-only values are still written.
                        if (!string.IsNullOrEmpty(item4.Value))
                        {
                            xElement10.Value = item4.Value;
                        }
                        xElement9.Add(xElement10);
                    }
                }
                // As with features, the fields container is left out when every field had a blank
                // name.
                if (xElement9.Elements().Count() > 0)
                {
                    xElement.Add(xElement9);
                }
            }
            return xElement;
        }

        /// <summary>
        /// A restriction that serializes itself is preferred. Otherwise
        /// RestrictionSerializer.Create supplies a serializer, and if that returns null only the
        /// standard attributes are written.
        /// </summary>
        private void SaveRestrictionToWriter(Restriction restriction, XmlWriter writer)
        {
            ILicenseSerializable licenseSerializable = restriction as ILicenseSerializable;
            if (licenseSerializable == null)
            {
                licenseSerializable = RestrictionSerializer.Create(restriction);
            }
            if (licenseSerializable != null)
            {
                licenseSerializable.Write(writer);
            }
        }

        /// <summary>
        ///     从字符串载入许可并将其转换为许可构建器。
        /// </summary>
        /// <param name="license">
        ///     一个字符串，该字符串将所有有关此许可构建器信息序列化为 XML。
        /// </param>
        private void LoadLicense(string license)
        {
            // The factory is bound to this builder, so custom restriction and signature-provider
            // names met while reading raise this builder's events.
            XmlLicenseReader xmlLicenseReader = new XmlLicenseReader(new XmlLicenseBuilderFactory(this));
            xmlLicenseReader.Parse(license);
            _licenses = new List<ILicense>(xmlLicenseReader.Licenses);
            _document = xmlLicenseReader.Document;
            // A provider already set on the builder takes priority over one described in the
            // loaded XML.
            if (_signatureProvider == null)
            {
                _signatureProvider = xmlLicenseReader.SignatureProvider;
            }
            // Always overwritten, so loading unsigned XML clears any earlier signature.
            _signature = xmlLicenseReader.Signature;
        }

        /// <summary>
        ///     返回指定许可在此许可构建器中的索引。
        /// </summary>
        /// <param name="license">
        ///     要在此许可构建器中搜索的许可。
        /// </param>
        /// <returns>
        ///     指定许可在此许可构建器中的索引。
        /// </returns>
        private int InnerIndexOf(ILicense license)
        {
            // Tries List.IndexOf first, then a linear scan for an equal Id using ordinal,
            // case-sensitive string comparison. A license with a null Id can only match through
            // IndexOf. For example, in [A(Id "1"), B(Id "2")] a new object with Id "2" returns 1.
            if (license == null)
            {
                return -1;
            }
            int num = _licenses.IndexOf(license);
            if (num == -1 && license.Id != null)
            {
                int num2 = 0;
                while (num2 < _licenses.Count)
                {
                    if (_licenses[num2].Id == license.Id)
                    {
                        return num2;
                    }
                    num2++;
                }
            }
            return num;
        }

        /// <summary>
        /// Shared guard for Sign and Validate; it throws InvalidOperationException instead of
        /// failing later with a null reference.
        /// </summary>
        private ISignatureProvider GetSignatureProvider()
        {
            if (_signatureProvider == null)
            {
                throw new InvalidOperationException(StringDecryptor.Decrypt(StringTable.Get(129227), 63536));
            }
            return _signatureProvider;
        }

        /// <summary>
        /// HasSignature counts an empty array as no signature, so this throws for both null and
        /// zero-length bytes.
        /// </summary>
        private byte[] GetSignature()
        {
            if (!HasSignature)
            {
                throw new InvalidOperationException(StringDecryptor.Decrypt(StringTable.Get(128793), 62220));
            }
            return _signature;
        }

        /// <summary>
        /// _document is set only by loading or by building output, so Validate on a fresh builder
        /// reaches this throw.
        /// </summary>
        private XDocument GetDocument()
        {
            if (_document == null)
            {
                throw new InvalidOperationException(StringDecryptor.Decrypt(StringTable.Get(128916), 62304));
            }
            return _document;
        }
    }
}
