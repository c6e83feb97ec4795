using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Represents a root element of the file and an extensible storage of <see cref="BarcodeResult"/> items signed by a <see cref="BarcodeManager"/> instance
    /// </summary>
    internal sealed class ImportOptions : IBarcodeStore, IXmlDocumentSource, IXmlDocumentStorage, ISignable
    {
        private List<BarcodeResult> items;
        private byte[] signature;
        private XDocument xmlDocRoot;

        #region Constructors
        public ImportOptions()
        {
            Init();
        }

        public ImportOptions(BarcodeManager manager)
        {
            if (manager == null)
                throw new ArgumentNullException("manager");

            Manager = manager;

            Init();
        }
        #endregion //Constructors

        private void Init()
        {
            items = new List<BarcodeResult>();
            Indent = true;
            Encoding = Encoding.Unicode;
        }

        #region Events

        /// <summary>
        /// Occurs when a metadata instance has to be created for a type name found in XML
        /// </summary>
        public event EventHandler<MetadataResolveEventArgs> MetadataResolving;

        /// <summary>
        /// Occurs when a <see cref="BarcodeManager"/> has to be created for a name found in XML
        /// </summary>
        public event EventHandler<ManagerResolveEventArgs> ManagerResolving;

        private void OnMetadataResolving(MetadataResolveEventArgs e)
        {
            var handler = MetadataResolving;
            if (handler != null)
                handler(this, e);
        }

        internal void RaiseMetadataResolving(MetadataResolveEventArgs e)
        {
            OnMetadataResolving(e);
        }

        private void OnManagerResolving(ManagerResolveEventArgs e)
        {
            var handler = ManagerResolving;
            if (handler != null)
                handler(this, e);
        }

        internal void RaiseManagerResolving(ManagerResolveEventArgs e)
        {
            OnManagerResolving(e);
        }
        #endregion //Events

        #region Getters & Settings

        /// <summary>
        /// Represents a <see cref="BarcodeManager"/> instance used to sign and verify the document
        /// </summary>
        public BarcodeManager Manager { get; set; }

        /// <summary>
        /// Gets a value which indicates whether a signature is present or not
        /// </summary>
        public bool IsSigned { get { return signature != null && signature.Length > 0; } }

        /// <summary>
        /// Gets or sets an instance of <see cref="Encoding"/>
        /// </summary>
        /// <remarks>Defaults to <see cref="Encoding.Unicode"/></remarks>
        public Encoding Encoding { get; set; }

        /// <summary>
        /// Gets or sets a value which indicates whether encoding declaration present in document or not
        /// </summary>
        /// <remarks>Defaults to False</remarks>
        public bool ShowEncodingDeclaration { get; set; }

        /// <summary>
        /// Gets or sets a value which indicates whether the written XML is indented or not
        /// </summary>
        /// <remarks>Defaults to True</remarks>
        public bool Indent { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the document to a string, indented unless <see cref="Indent"/> is off or the compact format is requested
        /// </summary>
        /// <param name="format">The requested format</param>
        /// <exception cref="ArgumentNullException">If <paramref name="format"/> is null</exception>
        public string ToXml(string format)
        {
            if (format == null)
                throw new ArgumentNullException("format");

            if (!Indent || string.Equals(format, "compact", StringComparison.OrdinalIgnoreCase))
                return ToXml(false);

            return ToXml(true);
        }

        /// <summary>
        /// Loads data stored in options from XML
        /// </summary>
        /// <param name="xmlContent">XML content with options</param>
        /// <exception cref="ArgumentNullException">If <paramref name="xmlContent"/> is null</exception>
        public void FromXml(string xmlContent)
        {
            if (xmlContent == null)
                throw new ArgumentNullException("xmlContent");

            FromXmlInternal(xmlContent);
        }

        /// <summary>
        /// Writes the document, including the signature, to a string
        /// </summary>
        /// <param name="indent">true to indent the output</param>
        public string ToXml(bool indent = true)
        {
            xmlDocRoot = CreateXDocument(true);

            var settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !ShowEncodingDeclaration;
            settings.Encoding = Encoding;
            var builder = new StringBuilder();
            settings.Indent = indent;

            using (var writer = XmlWriter.Create(new EncodingStringWriter(builder, Encoding), settings))
            {
                xmlDocRoot.Save(writer);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Xml Serializable data
        /// </summary>
        public IEnumerable<BarcodeResult> GetItems()
        {
            return items;
        }

        /// <summary>
        /// Loads data from XML
        /// </summary>
        /// <param name="xml">XML content</param>
        public void LoadXml(string xml)
        {
            if (xml == null)
                throw new ArgumentNullException("xml");

            FromXmlInternal(xml);
        }

        /// <summary>
        /// Loads data from a stream holding XML
        /// </summary>
        public void Load(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            using (var reader = new StreamReader(stream))
            {
                var text = reader.ReadToEnd();
                FromXmlInternal(text);
            }
        }

        /// <summary>
        /// Loads data from a file holding XML
        /// </summary>
        public void LoadFile(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            using (var reader = new StreamReader(path))
            {
                var text = reader.ReadToEnd();
                FromXmlInternal(text);
            }
        }

        /// <summary>
        /// Writes the document, including the signature, to a stream which stays open
        /// </summary>
        public void Save(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            xmlDocRoot = CreateXDocument(true);

            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding;
            settings.CloseOutput = false;
            settings.Indent = Indent;
            settings.OmitXmlDeclaration = !ShowEncodingDeclaration;

            using (var writer = XmlWriter.Create(stream, settings))
            {
                xmlDocRoot.WriteTo(writer);
            }
        }

        /// <summary>
        /// Writes the document, including the signature, to a file
        /// </summary>
        public void SaveFile(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            xmlDocRoot = CreateXDocument(true);

            var settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !ShowEncodingDeclaration;
            settings.Encoding = Encoding;
            settings.Indent = Indent;

            using (var writer = XmlWriter.Create(path, settings))
            {
                xmlDocRoot.Save(writer);
            }
        }

        /// <summary>
        /// Adds an item, replacing an existing one with the same value
        /// </summary>
        public void AddOrReplace(BarcodeResult item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            var index = IndexOf(item);
            if (index != -1)
                items.RemoveAt(index);

            items.Add(item);
        }

        /// <summary>
        /// Removes an item or the one with the same value
        /// </summary>
        /// <returns>true if an item was removed</returns>
        public bool Remove(BarcodeResult item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            var index = IndexOf(item);
            if (index != -1)
            {
                items.RemoveAt(index);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Signs the document without its signature element using <see cref="Manager"/>
        /// </summary>
        public void Sign()
        {
            var manager = GetManager();
            xmlDocRoot = CreateXDocument(false);

            var xmlManager = manager as SignedXmlManager;
            if (xmlManager != null)
            {
                xmlManager.LoadDocument(xmlDocRoot.ToString());
                xmlManager.ComputeSignature();
                signature = xmlManager.SignatureValue;
                return;
            }

            var canonicalizer = new DocumentCanonicalizer();
            signature = manager.Sign(canonicalizer.GetBytes(xmlDocRoot));
        }

        /// <summary>
        /// Verifies the signature of the last built or loaded document
        /// </summary>
        public bool Verify()
        {
            var manager = GetManager();
            var document = new XDocument(GetDocument());
            document.Root.Elements("signature").Remove();

            if (manager is SignedXmlManager)
                return ((SignedXmlManager)manager).CheckSignature();

            var signatureBytes = GetSignature();
            var canonicalizer = new DocumentCanonicalizer();
            return manager.Verify(canonicalizer.GetBytes(document), signatureBytes);
        }
        #endregion //Public Methods

        #region Helper Workers

        /// <summary>
        /// Creates the signature element, or null when there is nothing to write
        /// </summary>
        private XElement CreateSignatureElement()
        {
            if (Manager == null)
                return null;

            var xmlManager = Manager as SignedXmlManager;
            if (xmlManager != null)
            {
                if (!string.IsNullOrEmpty(xmlManager.SignatureXml))
                    return XElement.Parse(xmlManager.SignatureXml);

                return null;
            }

            if (signature == null)
                return null;

            var sign = new XElement("signature");
            var managerElement = new XElement("manager", new XAttribute("name", Manager.Name));
            sign.Add(managerElement);

            using (var writer = sign.CreateWriter())
            {
                WriteManager(Manager, writer);
            }

            sign.Add(new XElement("value", Convert.ToBase64String(signature)));
            return sign;
        }

        private static void WriteManager(BarcodeManager manager, XmlWriter writer)
        {
            var writable = manager as IXmlWritable;
            if (writable != null)
                writable.WriteXml(writer);
        }

        /// <summary>
        /// Creates an <see cref="XDocument"/> from the stored items
        /// </summary>
        /// <param name="includeSignature">true to add the signature element; otherwise to save the items only</param>
        /// <returns>An <see cref="XDocument"/> instance</returns>
        private XDocument CreateXDocument(Boolean includeSignature)
        {
            XNamespace xns = XNamespace.Get("VelneVel");

            var res = new XDocument(new XElement("root", new XAttribute(XNamespace.Xmlns + "unitest", xns)));
            if (ShowEncodingDeclaration)
            {
                res.Declaration = new XDeclaration("1.0", Encoding?.WebName ?? string.Empty, string.Empty);
            }

            foreach (var element in items)
            {
                var elem = createBarcodeElement(res, element);
                res.Root.Add(elem);
            }

            if (includeSignature)
            {
                var sign = CreateSignatureElement();
                if (sign != null)
                    res.Root.Add(sign);
            }

            return res;
        }

        /// <summary>
        /// Creates a barcode result element under given document
        /// </summary>
        /// <param name="parentDocument">A document to add element to</param>
        /// <param name="barcodeResult">The barcode result information</param>
        /// <returns>A built element</returns>
        private XElement createBarcodeElement(XDocument parentDocument, BarcodeResult barcodeResult)
        {
            var elem = new XElement("barcode");

            // Value
            if (!string.IsNullOrWhiteSpace(barcodeResult.Value))
                elem.Add(new XAttribute("suggName", barcodeResult.Value));

            // CreatedAt
            if (barcodeResult.CreatedAt != null)
                elem.Add(new XAttribute("createAt", XmlFormat.FormatDateTime((DateTime) barcodeResult.CreatedAt)));

            // UpdatedAt
            if (barcodeResult.LastUpdatedAt != null)
                elem.Add(new XAttribute("changeAt", XmlFormat.FormatDateTime((DateTime) barcodeResult.LastUpdatedAt)));

            // ExportedAt
            if (barcodeResult.ExportedAt != null)
                elem.Add(new XAttribute("export", XmlFormat.FormatDateTime((DateTime) barcodeResult.ExportedAt)));

            // Type
            if (!string.IsNullOrWhiteSpace(barcodeResult.Type))
                elem.Add(new XAttribute("type", barcodeResult.Type));

            // Images
            foreach (var reference in barcodeResult.Images)
            {
                var image = ImageReference.Parse(reference);
                var img = new XElement("img");

                img.Add(new XAttribute("type", image.Type));

                if (image.ImageName != null)
                    img.Add(new XAttribute("imgName", image.ImageName));

                if (image.Path != null)
                    img.Add(new XAttribute("path", image.Path));

                if (image.ImageType != null)
                    img.Add(new XAttribute("imgType", image.ImageType));

                elem.Add(img);
            }

            // Position
            if (barcodeResult.Rectangle != null)
            {
                var rectangle = barcodeResult.Rectangle;
                var pos = new XElement("pos");

                if (!string.IsNullOrWhiteSpace(rectangle.xOrigin))
                    pos.Add(new XAttribute("suggName", rectangle.xOrigin));

                if (!string.IsNullOrWhiteSpace(rectangle.Name))
                    pos.Add(new XAttribute("type", rectangle.Name));

                if (!string.IsNullOrWhiteSpace(rectangle.xAntipod))
                    pos.Add(new XAttribute("x1", rectangle.xAntipod));

                if (!string.IsNullOrWhiteSpace(rectangle.yOrigin))
                    pos.Add(new XAttribute("y0", rectangle.yOrigin));

                if (!string.IsNullOrWhiteSpace(rectangle.yAntipod))
                    pos.Add(new XAttribute("y1", rectangle.yAntipod));

                if (XmlFormat.HasItems(rectangle.Data))
                    pos.Add(new XElement("compr", Convert.ToBase64String(rectangle.Data)));

                elem.Add(pos);
            }

            // Metadata as extended information
            if (barcodeResult.ExtendedMetadata != null)
            {
                var textMeta = barcodeResult.ExtendedMetadata;
                var tMeta = new XElement("textMetaData");

                if (!string.IsNullOrWhiteSpace(textMeta.codePage))
                    tMeta.Add(new XAttribute("suggName", textMeta.codePage));

                if (!string.IsNullOrWhiteSpace(textMeta.Name))
                    tMeta.Add(new XAttribute("type", textMeta.Name));

                if (!string.IsNullOrWhiteSpace(textMeta.textFormat))
                    tMeta.Add(new XAttribute("imgName", textMeta.textFormat));

                if (!string.IsNullOrWhiteSpace(textMeta.deviceModel))
                    tMeta.Add(new XAttribute("x1", textMeta.deviceModel));

                if (!string.IsNullOrWhiteSpace(textMeta.vendor))
                    tMeta.Add(new XAttribute("ext", textMeta.vendor));

                if (!string.IsNullOrWhiteSpace(textMeta.introduced))
                    tMeta.Add(new XElement("format", textMeta.introduced));

                elem.Add(tMeta);
            }

            // Extra text Addition
            if (barcodeResult.ExtraTextAddition.Count > 0)
            {
                var extraText = new XElement("p");
                elem.Add(extraText);
                foreach (string item in barcodeResult.ExtraTextAddition)
                {
                    if (!string.IsNullOrWhiteSpace(item))
                        extraText.Add(new XElement("txt", item));
                }
            }

            // Metadata written by the metadata instances
            if (barcodeResult.RawBinaryMetaData.Count > 0)
            {
                var meta = barcodeResult.RawBinaryMetaData;
                var metadata = new XElement("meta");

                using (var writer = metadata.CreateWriter())
                {
                    foreach (var elem1 in meta)
                    {
                        writer.WriteStartElement("rawBinMetadata");
                        writer.WriteAttributeString("type", elem1.Name);

                        if (!string.IsNullOrWhiteSpace(elem1.SuggestedName))
                            writer.WriteAttributeString("suggName", elem1.SuggestedName);

                        var modifiedAt = elem1.ModifiedAt; if (modifiedAt != null) writer.WriteAttributeString("changeAt", XmlFormat.FormatDateTime((DateTime)modifiedAt));

                        ReflectBufferValue(elem1, writer);

                        writer.WriteEndElement();
                    }
                }

                var keepNs = parentDocument.Root.GetNamespaceOfPrefix("unitest");
                var anotherMeta = metadata.Elements();
                foreach (var anotherM in anotherMeta)
                {
                    var a = anotherM.Attribute("type");
                    var attributes = anotherM.Attributes().ToList();
                    // the type attribute is re-created in the document's namespace
                    attributes[0] = new XAttribute(keepNs + "type", a.Value);
                    anotherM.ReplaceAttributes(attributes);
                }

                elem.Add(metadata);
            }

            // Metadata as Chunked Byte element
            if (barcodeResult.ChunkedByteMetadata.Count > 0)
            {
                var chMetaData = barcodeResult.ChunkedByteMetadata;
                var cbMeta = new XElement("chMetadata");

                foreach (var bfm in chMetaData)
                {
                    if (string.IsNullOrWhiteSpace(bfm.Name))
                        continue;

                    var meta = new XElement("metaInfo");
                    if (!string.IsNullOrWhiteSpace(bfm.SuggestedName))
                        meta.Add(new XAttribute("suggName", bfm.SuggestedName));

                    meta.Add(new XAttribute("type", bfm.Name));

                    var modifiedAt = bfm.ModifiedAt; if (modifiedAt != null) meta.Add(new XAttribute("changeAt", XmlFormat.FormatDateTime((DateTime)modifiedAt)));

                    if (!string.IsNullOrWhiteSpace(bfm.Format))
                        meta.Add(new XElement("format", bfm.Format));

                    if (XmlFormat.HasItems(bfm.OrigBytes))
                        meta.Add(new XElement("orig", Convert.ToBase64String(bfm.OrigBytes)));

                    if (XmlFormat.HasItems(bfm.CompressedBytes))
                        meta.Add(new XElement("compr", Convert.ToBase64String(bfm.CompressedBytes)));

                    cbMeta.Add(meta);
                }

                if (cbMeta.Elements().Count() > 0)
                    elem.Add(cbMeta);
            }

            // Metadata as text entries
            if (barcodeResult.TextMetadata.Count > 0)
            {
                var textEntries = barcodeResult.TextMetadata;
                var tEntries = new XElement("textEntries");

                foreach (var entry in textEntries)
                {
                    if (string.IsNullOrWhiteSpace(entry.Name))
                        continue;

                    var tEntry = new XElement("textEntry");
                    if (!string.IsNullOrWhiteSpace(entry.SuggestedName))
                        tEntry.Add(new XAttribute("suggName", entry.SuggestedName));

                    tEntry.Add(new XAttribute("type", entry.Name));

                    if (!string.IsNullOrEmpty(entry.Text))
                        tEntry.Value = entry.Text;

                    tEntries.Add(tEntry);
                }

                if (tEntries.Elements().Count() > 0)
                    elem.Add(tEntries);
            }

            return elem;
        }

        private void ReflectBufferValue(BufferMetadata meta, XmlWriter writer)
        {
            var writable = meta as IXmlWritable;
            if (writable == null)
                writable = XmlWritableFactory.Create(meta);

            if (writable != null)
                writable.WriteXml(writer);
        }

        private void FromXmlInternal(string xmlContent)
        {
            var reader = new BarcodeDocumentReader(new ItemResolver(this));
            reader.Read(xmlContent);
            xmlDocRoot = reader.Document;
            items = new List<BarcodeResult>(reader.Items);

            if (Manager == null)
                Manager = reader.Manager;

            signature = reader.Signature;
        }

        /// <summary>
        /// Finds the item itself or the one with the same value
        /// </summary>
        /// <returns>The index of the item, or -1</returns>
        private int IndexOf(BarcodeResult item)
        {
            if (item == null)
                return -1;

            var index = items.IndexOf(item);
            if (index != -1 || item.Value == null)
                return index;

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Value == item.Value)
                    return i;
            }

            return index;
        }

        private BarcodeManager GetManager()
        {
            if (Manager == null)
                throw new InvalidOperationException("Manager is not initialized");
            return Manager;
        }

        private byte[] GetSignature()
        {
            if (!IsSigned)
                throw new InvalidOperationException("The document is not signed");
            return signature;
        }

        private XDocument GetDocument()
        {
            if (xmlDocRoot == null)
                throw new InvalidOperationException("XmlDocRoot is not initialized");
            return xmlDocRoot;
        }
        #endregion

        /// <summary>
        /// A <see cref="StringWriter"/> reporting the given encoding
        /// </summary>
        private sealed class EncodingStringWriter : StringWriter
        {
            private readonly Encoding encoding;

            public EncodingStringWriter(StringBuilder builder, Encoding encoding) : base(builder)
            {
                this.encoding = encoding;
            }

            public override Encoding Encoding
            {
                get { return encoding; }
            }
        }

        /// <summary>
        /// Resolves metadata and managers found in XML through the events of the owning options
        /// </summary>
        private sealed class ItemResolver : BarcodeTypeResolver, ITypeResolver, IMetadataResolver, IManagerResolver, IResolver
        {
            private ImportOptions options;

            public ItemResolver(ImportOptions options)
            {
                if (options == null)
                    throw new ArgumentNullException("options");

                this.options = options;
            }

            public BufferMetadata ResolveMetadata(string typeName, string typeNamespace)
            {
                return ResolveMetadata(typeName);
            }

            public override BufferMetadata CreateMetadata(string typeName)
            {
                var args = new MetadataResolveEventArgs(typeName);
                options.RaiseMetadataResolving(args);
                return args.Metadata;
            }

            public override BarcodeManager CreateManager(string name)
            {
                var args = new ManagerResolveEventArgs(name);
                options.RaiseManagerResolving(args);
                return args.Manager;
            }
        }
    }
}
