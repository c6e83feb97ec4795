/*
 * Builds, serializes, loads, signs and verifies an XML document whose root is a Signature element
 * that holds one Object element for each entry of an ordered iodcrr list. Callers add or remove
 * entries; ComputeSignature then builds the document without key info and signs it with the
 * signing key, while GetXml and Save rebuild it with key info appended. LoadXml, LoadFile and
 * Parse hand text to an iodcqw loader wired through ObjectResolver, which raises
 * ReferenceResolving and KeyResolving so handlers can supply objects and keys. _xmlDocument is
 * shared state: every build, save or load overwrites it, and CheckSignature verifies whichever
 * document it last held.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace IronOcr.Extensions
{
    internal sealed class SignedXmlDocument : iodcmo, iodcmh, iodcmi, iodcmw
    {
        /// <summary>
        /// Null until set by a constructor, the property or a load; GetSigningKey throws
        /// InvalidOperationException while it is null, so ComputeSignature and CheckSignature need
        /// it first.
        /// </summary>
        private iodcnb _signingKey;
        /// <summary>
        /// Ordered entries, each emitted as one Object element in list order; AddReference keeps at
        /// most one entry per identity or non-null niuwrl.
        /// </summary>
        private List<iodcrr> _objectList;
        /// <summary>
        /// Filled by ComputeSignature or by a load, and written base64-encoded into KeyInfo by
        /// WithKey; a null or zero-length array counts as no signature.
        /// </summary>
        private byte[] _signatureValue;
        /// <summary>
        /// Last document built or loaded; replaced on every GetXml, Save, ComputeSignature and load
        /// call rather than kept in sync with _objectList.
        /// </summary>
        private XDocument _xmlDocument;
        /// <summary>
        /// Defaults to UTF-16 (Encoding.Unicode) through Initialize; used both for the writer
        /// settings and the declaration's encoding name.
        /// </summary>
        private Encoding _encoding;
        /// <summary>
        /// Stays false unless set, so by default no XML declaration is written.
        /// </summary>
        private bool _includeXmlDeclaration;
        private bool _indent;

        public event EventHandler<iodcln> ReferenceResolving;

        public event EventHandler<iodclo> KeyResolving;

        public iodcnb SigningKey
        {
            get { return _signingKey; }
            set { _signingKey = value; }
        }

        public bool HasSignature
        {
            // A zero-length array counts as unsigned, the same as null.
            get { return _signatureValue != null && _signatureValue.Length > 0; }
        }

        public Encoding Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        public bool IncludeXmlDeclaration
        {
            get { return _includeXmlDeclaration; }
            set { _includeXmlDeclaration = value; }
        }

        public bool Indent
        {
            get { return _indent; }
            set { _indent = value; }
        }

        public SignedXmlDocument(iodcnb signingKey)
        {
            // Only this constructor rejects a null key; the parameterless one leaves the key unset
            // until a load or the property supplies it.
            if (signingKey == null)
                throw new ArgumentNullException("signingKey");

            SigningKey = signingKey;
            Initialize();
        }

        public SignedXmlDocument()
        {
            Initialize();
        }

        private void Initialize()
        {
            // Both constructors depend on this to create the list; without it AddReference and
            // GetXmlElement's loop would hit a null list.
            _objectList = new List<iodcrr>();
            Indent = true;
            Encoding = Encoding.Unicode;
        }

        public string GetXml(string format)
        {
            if (format == null)
                throw new ArgumentNullException("format");

            // The Indent property takes priority: when it is false, any format string, even a
            // non-compact one, yields unindented output. With Indent true, only "compact" in any
            // letter case turns indentation off.
            if (Indent == false || string.Equals(format, "compact", StringComparison.OrdinalIgnoreCase))
                return GetXml(false);

            return GetXml(true);
        }

        public void Parse(string xml)
        {
            if (xml == null)
                throw new ArgumentNullException("xml");

            this.LoadXmlDocument(xml);
        }

        private void OnReferenceResolving(iodcln e)
        {
            // Copying the delegate to a local first means an unsubscription between the null check
            // and the call cannot leave a null delegate to invoke.
            EventHandler<iodcln> handler = ReferenceResolving;
            if (handler != null)
                handler(this, e);
        }

        internal void RaiseReferenceResolving(iodcln e)
        {
            OnReferenceResolving(e);
        }

        private void OnKeyResolving(iodclo e)
        {
            EventHandler<iodclo> handler = KeyResolving;
            if (handler != null)
                handler(this, e);
        }

        internal void RaiseKeyResolving(iodclo e)
        {
            OnKeyResolving(e);
        }

        /// <summary>
        /// Ignores the Indent property and uses only the argument; the string overload is the one
        /// that consults Indent.
        /// </summary>
        public string GetXml(bool indent = true)
        {
            _xmlDocument = GetXmlDocument(true);
            System.Xml.XmlWriterSettings s = new XmlWriterSettings();
            s.Indent = indent;
            s.OmitXmlDeclaration = !this.IncludeXmlDeclaration;
            s.Encoding = this.Encoding;
            StringBuilder b = new StringBuilder();
            // A plain StringWriter reports UTF-16, and an XmlWriter over a TextWriter takes the
            // declaration's encoding from the writer, not from the settings; EncodedStringWriter
            // makes the declaration name the configured Encoding.
            using (XmlWriter w = System.Xml.XmlWriter.Create(new EncodedStringWriter(b, this.Encoding), s))
            {
                _xmlDocument.Save(w);
            }
            return b.ToString();
        }

        public IEnumerable<iodcrr> GetObjectList()
        {
            return _objectList;
        }

        public void LoadXml(string st)
        {
            if (st == null)
                throw new ArgumentNullException("st");

            this.LoadXmlDocument(st);
        }

        public void LoadXml(Stream value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // Disposing the StreamReader also closes the caller's stream, so the stream cannot be
            // reused afterwards.
            StreamReader reader = new StreamReader(value);
            try
            {
                String st = reader.ReadToEnd();
                this.LoadXmlDocument(st);
            }
            finally
            {
                reader.Dispose();
            }
        }

        public void LoadFile(string FilePath)
        {
            if (FilePath == null)
                throw new ArgumentNullException("FilePath");
            // Reads the whole file as text with the reader's default encoding detection before
            // parsing; a missing file throws from the StreamReader constructor.
            StreamReader reader = new StreamReader(FilePath);
            try
            {
                String st = reader.ReadToEnd();
                this.LoadXmlDocument(st);
            }
            finally
            {
                reader.Dispose();
            }
        }

        public void Save(Stream outputStream)
        {
            if (outputStream == null)
                throw new ArgumentNullException("outputStream");

            _xmlDocument = GetXmlDocument(true);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !this.IncludeXmlDeclaration;
            settings.Indent = this.Indent;
            settings.Encoding = this.Encoding;
            // Leaves the caller's stream open after the writer is disposed, unlike
            // LoadXml(Stream), which closes the stream it reads.
            settings.CloseOutput = false;
            using (XmlWriter w = System.Xml.XmlWriter.Create(outputStream, settings))
            {
                _xmlDocument.WriteTo(w);
            }
        }

        public void Save(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");

            _xmlDocument = GetXmlDocument(true);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !this.IncludeXmlDeclaration;
            settings.Indent = this.Indent;
            settings.Encoding = this.Encoding;
            // Creates or overwrites the named file using the same declaration, indentation and
            // encoding settings as the stream overload.
            using (XmlWriter w = System.Xml.XmlWriter.Create(filename, settings))
            {
                _xmlDocument.Save(w);
            }
        }

        public void AddReference(iodcrr reference)
        {
            if (reference == null)
                throw new ArgumentNullException("reference");

            // Replacing rather than updating in place moves the entry to the end. Example: with
            // entries [A("x"), C] and a new B whose niuwrl is also "x", the list becomes [C, B].
            int index = GetReferenceIndex(reference);
            if (index != -1)
            {
                _objectList.RemoveAt(index);
            }
            _objectList.Add(reference);
        }

        public bool RemoveReference(iodcrr reference)
        {
            if (reference == null)
                throw new ArgumentNullException("reference");
            // Removes only the first match, found by identity or equality first and then by
            // niuwrl; returns false when neither matches.
            int index = GetReferenceIndex(reference);
            if (index != -1)
            {
                _objectList.RemoveAt(index);
                return true;
            }
            return false;
        }

        public void ComputeSignature()
        {
            iodcnb currentKey = GetSigningKey();

            // Built without key info because WithKey embeds _signatureValue itself; the signed
            // document therefore never contains the KeyInfo element.
            _xmlDocument = GetXmlDocument(false);

            iodcmb certificateKey = currentKey as iodcmb;
            // An iodcmb key takes the serialized document text through cemyri and cemyrj, then
            // supplies the signature bytes through eniidy; it skips the iodcqy canonicalization
            // used for other keys.
            if (certificateKey != null)
            {
                certificateKey.cemyri(_xmlDocument.ToString());
                certificateKey.cemyrj();
                _signatureValue = certificateKey.eniidy;
                return;
            }
            var canonicalizer = new iodcqy();
            // Other keys sign the bytes that iodcqy.mocwvi produces from the document.
            _signatureValue = currentKey.vrinso(canonicalizer.mocwvi(_xmlDocument));
        }

        public bool CheckSignature()
        {
            iodcnb currentKey = GetSigningKey();

            // Throws InvalidOperationException when no document has ever been built or loaded;
            // otherwise verifies whatever _xmlDocument last held, which may be a document built by
            // GetXml or Save rather than a loaded one.
            var xmlDocument = GetLoadedDocument();

            // An iodcmb key verifies through cemyrk alone, so this path neither reads the document
            // nor requires a stored signature value.
            if (currentKey is iodcmb)
                return ((iodcmb)currentKey).cemyrk();

            // Throws InvalidOperationException when the signature value is null or empty, before
            // any verification is attempted.
            byte[] value = GetSignatureValue();
            var verification = new iodcqy();

            return currentKey.vrinsp(verification.mocwvi(xmlDocument), value);
        }

        private XElement WithKey()
        {
            // Returns null in three cases: no key; an iodcmb key whose eniidz is null or empty;
            // and any other key before a signature exists. In each case no KeyInfo is appended.
            if (_signingKey == null)
                return null;

            iodcmb certificateKey = _signingKey as iodcmb;
            if (certificateKey != null)
            {
                // For iodcmb keys the key info is the eniidz text parsed as XML, so that text must
                // be a single well-formed element or XElement.Parse throws.
                if (string.IsNullOrEmpty(certificateKey.eniidz) == false)
                    return XElement.Parse(certificateKey.eniidz);

                return null;
            }

            if (_signatureValue == null)
                return null;

            XElement keyValueElement = new XElement("KeyInfo");
            XElement keyNameElement = new XElement("KeyName", new XAttribute("Name", _signingKey.umbfxu));
            keyValueElement.Add(keyNameElement);
            // XElement.CreateWriter writes into the element only when the writer is closed, so the
            // key content lands after KeyName, and the dispose happens before SignatureValue is
            // added.
            using (XmlWriter writer = keyValueElement.CreateWriter())
            {
                WriteKey(_signingKey, writer);
            }
            keyValueElement.Add(new XElement("SignatureValue", Convert.ToBase64String(_signatureValue)));
            return keyValueElement;
        }

        private static void WriteKey(iodcnb key, XmlWriter writer)
        {
            // Keys that are not iodcrs write nothing, which leaves only KeyName and SignatureValue
            // inside KeyInfo.
            iodcrs xmlKey = key as iodcrs;
            if (xmlKey != null)
                xmlKey.xpeocj(writer);
        }

        private XDocument GetXmlDocument(bool keyValue)
        {
            XNamespace namespaceUri = XNamespace.Get("http://www.w3.org/2000/09/xmldsig#");
            // The root Signature element itself has no namespace; it only binds the fixed
            // namespace URI to prefix N0, which GetXmlElement later looks up to qualify
            // SignatureProperty Type attributes.
            var d = new XDocument(new XElement("Signature", new XAttribute(XNamespace.Xmlns + "N0", namespaceUri)));

            if (IncludeXmlDeclaration)
            {
                // Set Declaration
                d.Declaration = new XDeclaration("1.0", Encoding == null ? string.Empty : Encoding.WebName, string.Empty);
            }

            // Get Elements from Items.
            foreach (var item in _objectList)
            {
                // Each entry is converted against this document so that GetXmlElement can resolve
                // the N0 prefix from its root.
                XElement element = GetXmlElement(d, item);
                d.Root.Add(element);
            }

            // Optionally add key info
            if (keyValue)
            {
                XElement keyValueElement = this.WithKey();
                if (keyValueElement != null)
                {
                    d.Root.Add(keyValueElement);
                }
            }
            return d;
        }

        /// <summary>
        /// Emits, in this order: Id, MimeType, Encoding, Timestamp and Type attributes, XPath
        /// children, CryptoBinding, CryptoManifest, Transforms, then up to two SignatureProperties
        /// elements and a dictionary element. Null or blank values are skipped, but niuwrs, niuwrt,
        /// niuwrw, niuwru and niuwrv must be non-null because they are read without checks.
        /// </summary>
        private XElement GetXmlElement(XDocument containingDocument, iodcrr signature)
        {
            XElement xe = new XElement("Object");

            if (string.IsNullOrWhiteSpace(signature.niuwrl) == false)
            {
                xe.Add(new XAttribute("Id", signature.niuwrl));
            }

            if (signature.niuwrn != null)
            {
                xe.Add(new XAttribute("MimeType", iodcql.csihgh(signature.niuwrn.Value)));
            }

            if (signature.niuwro != null)
            {
                xe.Add(new XAttribute("Encoding", iodcql.csihgh(signature.niuwro.Value)));
            }

            if (signature.niuwrp != null)
            {
                xe.Add(new XAttribute("Timestamp", iodcql.csihgh(signature.niuwrp.Value)));
            }

            if (string.IsNullOrWhiteSpace(signature.niuwrm) == false)
            {
                xe.Add(new XAttribute("Type", signature.niuwrm));
            }

            foreach (string path in signature.niuwrs)
            {
                // Each path string is parsed by iodcsa.aiovmk; Name is always written, while
                // Indicator, Optional and Spec appear only when non-null.
                iodcsa xPath = iodcsa.aiovmk(path);

                XElement subElement = new XElement("XPath");
                subElement.Add(new XAttribute("Name", xPath.rmonwt));
                if (xPath.rmonwv != null)
                {
                    subElement.Add(new XAttribute("Indicator", xPath.rmonwv));
                }
                if (xPath.rmonwu != null)
                {
                    subElement.Add(new XAttribute("Optional", xPath.rmonwu));
                }
                if (xPath.rmonww != null)
                {
                    subElement.Add(new XAttribute("Spec", xPath.rmonww));
                }

                xe.Add(subElement);
            }
            if (signature.niuwrq != null)
            {
                iodcrt description = signature.niuwrq;
                XElement manifestElement = new XElement("CryptoBinding");
                if (string.IsNullOrWhiteSpace(description.bpwlaq) == false)
                {
                    manifestElement.Add(new XAttribute("Id", description.bpwlaq));
                }
                if (string.IsNullOrWhiteSpace(description.Name) == false)
                {
                    manifestElement.Add(new XAttribute("Name", description.Name));
                }
                if (string.IsNullOrWhiteSpace(description.Url) == false)
                {
                    manifestElement.Add(new XAttribute("Value", description.Url));
                }
                if (string.IsNullOrWhiteSpace(description.bpwlar) == false)
                {
                    manifestElement.Add(new XAttribute("IsPemAvailable", description.bpwlar));
                }
                if (string.IsNullOrWhiteSpace(description.bpwlas) == false)
                {
                    manifestElement.Add(new XAttribute("Encoding", description.bpwlas));
                }
                // SignatureValue is added only when iodcql.csihfp returns false for the bytes.
                if (iodcql.csihfp<byte>(description.bpwlat) == false)
                {
                    manifestElement.Add(new XElement("SignatureValue", System.Convert.ToBase64String(description.bpwlat)));
                }

                xe.Add(manifestElement);
            }
            if (signature.niuwrr != null)
            {
                iodcrx description = signature.niuwrr;
                XElement manifestElement = new XElement("CryptoManifest");
                if (string.IsNullOrWhiteSpace(description.rufkcz) == false)
                {
                    manifestElement.Add(new XAttribute("Id", description.rufkcz));
                }
                if (string.IsNullOrWhiteSpace(description.Name) == false)
                {
                    manifestElement.Add(new XAttribute("Name", description.Name));
                }
                if (string.IsNullOrWhiteSpace(description.rufkda) == false)
                {
                    manifestElement.Add(new XAttribute("Indicator", description.rufkda));
                }
                if (string.IsNullOrWhiteSpace(description.Url) == false)
                {
                    manifestElement.Add(new XAttribute("Value", description.Url));
                }
                if (string.IsNullOrWhiteSpace(description.rufkdb) == false)
                {
                    manifestElement.Add(new XAttribute("Encoding", description.rufkdb));
                }
                if (string.IsNullOrWhiteSpace(description.rufkdc) == false)
                {
                    manifestElement.Add(new XElement("Digest", description.rufkdc));
                }

                xe.Add(manifestElement);
            }

            // Transforms is created as soon as the list has any items, so a list holding only
            // blank strings still yields an empty Transforms element.
            if (signature.niuwrt.Count > 0)
            {
                XElement transformElement = new XElement("Transforms");
                xe.Add(transformElement);
                foreach (var transform in signature.niuwrt)
                {
                    if (string.IsNullOrWhiteSpace(transform) == false)
                    {
                        transformElement.Add(new XElement("Transform", transform));
                    }
                }
            }

            // This branch and the niuwru branch both create a SignatureProperties element, so an
            // entry with both collections non-empty gets two such siblings.
            if (signature.niuwrw.Count > 0)
            {
                var nodes = signature.niuwrw;

                XElement element = new XElement("SignatureProperties");
                XmlWriter writer = element.CreateWriter();
                try
                {
                    IEnumerator<iodcpg> ex = nodes.GetEnumerator();
                    try
                    { 
                        while (ex.MoveNext())
                        {
                            iodcpg node = ex.Current;

                            writer.WriteStartElement("SignatureProperty");
                            // Type must be the first attribute written, because the rewrite loop
                            // below replaces attribute index 0 on the assumption that it is Type.
                            writer.WriteAttributeString("Type", node.Name);

                            if (string.IsNullOrWhiteSpace(node.oxiogt) == false)
                                writer.WriteAttributeString("Id", node.oxiogt);

                            if (node.oxiogu != null)
                                writer.WriteAttributeString("Encoding", iodcql.csihgh(node.oxiogu.Value));

                            // The node's content is written inside the SignatureProperty; when
                            // NodeToXml finds no iodcrs for the node, the element keeps only its
                            // attributes.
                            NodeToXml(node, writer);

                            writer.WriteEndElement();
                        }
                    }
                    finally
                    { 
                        ex.Dispose();
                    }
                }
                finally
                {
                    // Disposing the writer commits its output into element; the child enumeration
                    // below would see nothing if it ran before this.
                    writer.Dispose();
                }
                // Resolves N0 from the containing document's root, since element is not yet
                // attached to any tree.
                var manifest = containingDocument.Root.GetNamespaceOfPrefix("N0");
                var childList = element.Elements();

                foreach (XElement el in childList)
                {
                    XAttribute id = el.Attribute("Type");
                    var tmp = el.Attributes().ToList();

                    // Moves Type into the N0 namespace while keeping every other attribute and its
                    // order. Example: Type="A" Id="p1" becomes N0:Type="A" Id="p1" when serialized
                    // under the root.
                    tmp[0] = new XAttribute(manifest + "Type", id.Value);
                    el.ReplaceAttributes(tmp);
                }

                xe.Add(element);
            }

            if (signature.niuwru.Count > 0)
            {
                IEnumerable<iodcrl> propertyList = signature.niuwru;

                XElement transformationElement = new XElement("SignatureProperties");

                IEnumerator<iodcrl> ex = propertyList.GetEnumerator();
                try
                { 
                    while (ex.MoveNext())
                    {
                        iodcrl prop = ex.Current;

                        // Properties with a blank Name are dropped entirely, even when other
                        // fields are set.
                        if (string.IsNullOrWhiteSpace(prop.Name) == false)
                        {
                            XElement transProp = new XElement("SignatureProperty");
                            if (string.IsNullOrWhiteSpace(prop.oxiogt) == false)
                            {
                                transProp.Add(new XAttribute("Id", prop.oxiogt));
                            }

                            transProp.Add(new XAttribute("Name", prop.Name));

                            if (prop.oxiogu != null)
                            {
                                transProp.Add(new XAttribute("Encoding", iodcql.csihgh(prop.oxiogu.Value)));
                            }
                            if (string.IsNullOrWhiteSpace(prop.oxiogv) == false)
                            {
                                transProp.Add(new XElement("Digest", prop.oxiogv));
                            }

                            // PropertyDigestValue and SignatureValue follow the same iodcql.csihfp
                            // gate as CryptoBinding's SignatureValue, and each is base64-encoded.
                            if (iodcql.csihfp<byte>(prop.oxiogx) == false)
                            {
                                transProp.Add(new XElement("PropertyDigestValue", System.Convert.ToBase64String(prop.oxiogx)));
                            }

                            if (iodcql.csihfp<byte>(prop.oxiogw) == false)
                            {
                                transProp.Add(new XElement("SignatureValue", System.Convert.ToBase64String(prop.oxiogw)));
                            }

                            transformationElement.Add(transProp);
                        }
                    }
                }
                finally
                { 
                    ex.Dispose();
                }
                // Added only when at least one property had a Name, so an all-blank list leaves no
                // empty element behind.
                if (transformationElement.Elements().Count() > 0)
                {
                    xe.Add(transformationElement);
                }
            }

            if (signature.niuwrv.Count > 0)
            {
                var valueList = signature.niuwrv;

                XElement transformationElement = new XElement("SignatureMethodDicitonary");
                IEnumerator<iodcrm> eh = valueList.GetEnumerator();
                try 
                {
                    while (eh.MoveNext())
                    {
                        iodcrm type = eh.Current;
                        if (string.IsNullOrWhiteSpace(type.Name) == false)
                        {
                            XElement transProp = new XElement("SignatureMethodDicitonaryEntry");

                            if (string.IsNullOrWhiteSpace(type.oxiogt) == false)
                            {
                                transProp.Add(new XAttribute("Id", type.oxiogt));
                            }

                            transProp.Add(new XAttribute("Name", type.Name));
                            // Uses IsNullOrEmpty, unlike the other checks, so whitespace-only text
                            // is kept as the entry's value.
                            if (string.IsNullOrEmpty(type.cpjhxs) == false)
                            {
                                transProp.Value = type.cpjhxs;
                            }
                            transformationElement.Add(transProp);
                        }
                    }
                }
                finally 
                {                     
                    eh.Dispose();
                }
                if (transformationElement.Elements().Count() > 0)
                {
                    xe.Add(transformationElement);
                }
            }

            return xe;
        }

        private void NodeToXml(iodcpg node, XmlWriter writer)
        {
            // A node that already implements iodcrs writes itself; otherwise iodcqx.voxpjf is
            // asked for a writer, and a null result writes nothing.
            iodcrs xmlNode = node as iodcrs ?? iodcqx.voxpjf(node);

            if (xmlNode != null)
                xmlNode.xpeocj(writer);
        }

        private void LoadXmlDocument(string xml)
        {
            iodcqw loader = new iodcqw(new ObjectResolver(this));
            loader.jonhfb(xml);
            _xmlDocument = loader.lmeudk;
            // Copies the loader's entries into a new list, so later AddReference or
            // RemoveReference calls change this copy only.
            _objectList = new List<iodcrr>(loader.lmeudl);
            // A key set before loading wins over the one found in the XML; only when none is set
            // does the loaded key become the signing key.
            if (_signingKey == null)
            {
                _signingKey = loader.lmeudi;
            }
            // Always replaced, even with null, so loading unsigned XML clears any earlier
            // signature.
            _signatureValue = loader.lmeudj;
        }

        private int GetReferenceIndex(iodcrr reference)
        {
            if (reference == null)
                return -1;

            // Matching by IndexOf comes first; a reference whose niuwrl is null can only match
            // that way.
            int index = _objectList.IndexOf(reference);
            if (index != -1 || reference.niuwrl == null)
                return index;

            for (int i = 0; i < _objectList.Count; i++)
            {
                // Uses string ==, an ordinal and case-sensitive comparison, and returns the first
                // entry whose niuwrl matches.
                if (_objectList[i].niuwrl == reference.niuwrl)
                    return i;
            }
            return index;
        }

        private iodcnb GetSigningKey()
        {
            if (_signingKey == null)
                throw new InvalidOperationException("No signing key has been set.");

            return _signingKey;
        }

        private byte[] GetSignatureValue()
        {
            if (!HasSignature)
                throw new InvalidOperationException("The document has no signature.");

            return _signatureValue;
        }

        private XDocument GetLoadedDocument()
        {
            if (_xmlDocument == null)
                throw new InvalidOperationException("No document has been loaded.");

            return _xmlDocument;
        }

        /// <summary>
        /// Exists only to report a chosen Encoding from a StringBuilder-backed writer; the text
        /// itself stays a .NET string, whatever encoding is named.
        /// </summary>
        private sealed class EncodedStringWriter : System.IO.StringWriter
        {
            private readonly System.Text.Encoding _encoding;

            public EncodedStringWriter(System.Text.StringBuilder builder, System.Text.Encoding encoding) : base(builder)
            {
                _encoding = encoding;
            }

            public override System.Text.Encoding Encoding
            {
                get { return _encoding; }
            }
        }

        /// <summary>
        /// Passed to the iodcqw loader so that its lookups during parsing turn into this document's
        /// ReferenceResolving and KeyResolving events.
        /// </summary>
        private sealed class ObjectResolver : iodcph, iodcqv, iodcmz, iodcmy, iodcmx
        {
            private SignedXmlDocument _manager;

            public ObjectResolver(SignedXmlDocument manager)
            {
                if (manager == null)
                {
                    throw new ArgumentNullException("manager");
                }
                _manager = manager;
            }
            /// <summary>
            /// The type argument is not used; the call goes to the one-argument overload.
            /// </summary>
            public iodcpg xmpvku(string id, string type)
            {
                return xmpvku(id);
            }

            public override iodcpg pqjwon(string id)
            {
                // Returns whatever lvodjh holds after every ReferenceResolving handler has run on
                // the same argument object, so a later handler can override an earlier one.
                iodcln docState = new iodcln(id);
                _manager.RaiseReferenceResolving(docState);
                return docState.lvodjh;
            }
            public override iodcnb wvviri(string id)
            {
                // Same pattern for keys: handlers of KeyResolving set aohmxf on the shared
                // argument, and its final value is returned to the loader.
                iodclo obState = new iodclo(id);
                _manager.RaiseKeyResolving(obState);
                return obState.aohmxf;
            }
        }
    }
}
