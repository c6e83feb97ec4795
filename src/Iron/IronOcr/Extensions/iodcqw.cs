/*
 * Turns an XML string into a list of entries plus an optional header that supplies a metadata
 * object and raw bytes, and exposes the results through read-only properties. jonhfb is the entry
 * point. It parses the text, stores the XDocument, and then ReadEntries builds one iodcqq for each
 * matching descendant element. Helpers fill each entry from child elements, creating objects
 * through the iodcqv registry given to the constructor. After the entries, the header found by
 * jonhev picks the metadata path: the iodcmb.kethyu namespace goes to the legacy reader, and any
 * other namespace goes to ReadMetadataHeader.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
namespace IronOcr.Extensions
{
    internal sealed partial class iodcqw : iodcmr
    {
        /// <summary>
        /// Set only by ReadLegacyManifest or ReadMetadataHeader. Neither this field nor rawData is
        /// cleared when jonhfb starts, so XML without a usable header leaves the values from an
        /// earlier call in place.
        /// </summary>
        private iodcnb metadata;
        private iodcqv registry;
        /// <summary>
        /// Created once in the constructor and cleared at the start of each ReadEntries, so it is
        /// never null. lmeudl and ywwiek both hand out this same list instance.
        /// </summary>
        private List<iodcrr> entries;
        /// <summary>
        /// Either copied from the legacy manifest's eniidy or decoded from the header's base64 data
        /// element; otherwise it stays null.
        /// </summary>
        private byte[] rawData;
        /// <summary>
        /// Assigned before ReadEntries runs, so it holds the new parse even if reading entries or
        /// the header later throws.
        /// </summary>
        private XDocument document;
        public iodcnb lmeudi
        {
            get
            {
                return this.metadata;
            }
        }
        public byte[] lmeudj
        {
            get
            {
                return this.rawData;
            }
        }
        public XDocument lmeudk
        {
            get
            {
                return this.document;
            }
        }
        public IList<iodcrr> lmeudl
        {
            get
            {
                return this.entries;
            }
        }
        /// <summary>
        /// Explicit iodcmr implementation that returns the same list as lmeudl, typed as a plain
        /// sequence.
        /// </summary>
        IEnumerable<iodcrr> iodcmr.ywwiek
        {
            get
            {
                return this.entries;
            }
        }
        /// <summary>
        /// The registry is mandatory because every file, resource, metadata item and header
        /// metadata object is obtained from it.
        /// </summary>
        public iodcqw(iodcqv registry)
        {
            if (registry == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61378), iodiil.agynah(479)));
            }
            this.entries = new List<iodcrr>();
            this.registry = registry;
        }
        public void jonhfb(string xml)
        {
            // A null string is rejected before parsing, so it surfaces as ArgumentNullException
            // rather than a wrapped exception.
            if (xml == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61860), iodiil.agynah(1283)));
            }
            try
            {
                XDocument parsed = XDocument.Parse(xml, LoadOptions.None);
                this.document = parsed;
                // The original text is passed along so that each iodcqq is constructed with the
                // full XML string.
                this.ReadEntries(parsed, xml);
            }
            catch (Exception ex)
            {
                // iodcks is rethrown as-is, keeping its stack. Everything else is wrapped by
                // iodcrk.uvjnvb.wkkgyc, including parse errors, the InvalidOperationException from
                // missing ids, NotSupportedException for unknown metadata and FormatException from
                // bad base64.
                if (ex is iodcks)
                {
                    throw;
                }
                throw iodcrk.uvjnvb.wkkgyc(ex);
            }
        }
        private void ReadEntries(XDocument doc, string xml)
        {
            this.entries.Clear();
            // Descendants searches every depth, so matching elements nested inside one another
            // each become separate entries, in document order.
            foreach (XElement element in doc.Descendants(ioddbf.ucsqxp(iodiio.agynar("", 58772), iodiil.agynah(1284))))
            {
                iodcqq item = this.ReadEntry(element, xml);
                this.entries.Add(item);
            }
            // The header is read only after all entries are added. If header processing throws,
            // the list already holds the new entries.
            XElement header = jonhev(doc.Root);
            if (header == null)
            {
                return;
            }
            // jonhev returns the namespaced header only when no unqualified one exists, so this
            // branch is taken only for headers qualified with iodcmb.kethyu.
            if (header.Name.NamespaceName == iodcmb.kethyu)
            {
                this.ReadLegacyManifest(doc);
                return;
            }
            this.ReadMetadataHeader(header);
        }
        /// <summary>
        /// Each helper writes into collections already owned by the new entry (niuwru, niuwrv,
        /// niuwrw, niuwrs, niuwrt) or assigns one property. When a child element is missing, its
        /// helper returns early and that part is left as constructed.
        /// </summary>
        private iodcqq ReadEntry(XElement element, string xml)
        {
            iodcqq entry = new iodcqq(xml);
            this.ReadSource(element, entry);
            this.ReadFiles(element, entry.niuwru);
            entry.niuwrn = this.ReadDate(element, ioddbf.ucsqxp(iodiio.agynar("", 60170), iodiil.agynah(1285)));
            this.ReadResources(element, entry.niuwrv);
            entry.niuwrp = this.ReadDate(element, ioddbf.ucsqxp(iodiio.agynar("", 62667), iodiil.agynah(1286)));
            this.ReadMetadataItems(element, entry.niuwrw);
            entry.niuwro = this.ReadDate(element, ioddbf.ucsqxp(iodiio.agynar("", 63405), iodiil.agynah(1287)));
            entry.niuwrm = iodcql.csihgf(element, ioddbf.ucsqxp(iodiio.agynar("", 62837), iodiil.agynah(1288)));
            this.jonhep(element, entry.niuwrs);
            entry.niuwrl = iodcql.csihgf(element, ioddbf.ucsqxp(iodiio.agynar("", 60566), iodiil.agynah(1289)));
            this.ReadOwner(element, entry);
            this.ReadTags(element, entry.niuwrt);
            return entry;
        }
        /// <summary>
        /// When the owner child is absent, niuwrq is never assigned. Otherwise a new iodcrt gets
        /// all six values read from that child.
        /// </summary>
        private void ReadOwner(XElement element, iodcqq entry)
        {
            XElement ownerElement = element.Element(ioddbf.ucsqxp(iodiio.agynar("", 62789), iodiil.agynah(1290)));
            if (ownerElement == null)
            {
                return;
            }
            iodcrt owner = new iodcrt();
            owner.Url = iodcql.csihgf(ownerElement, ioddbf.ucsqxp(iodiio.agynar("", 60373), iodiil.agynah(1291)));
            owner.bpwlas = iodcql.csihgf(ownerElement, ioddbf.ucsqxp(iodiio.agynar("", 57601), iodiil.agynah(998)));
            owner.bpwlar = iodcql.csihgf(ownerElement, ioddbf.ucsqxp(iodiio.agynar("", 57452), iodiil.agynah(1292)));
            owner.Name = iodcql.csihgf(ownerElement, ioddbf.ucsqxp(iodiio.agynar("", 62066), iodiil.agynah(1135)));
            owner.bpwlaq = iodcql.csihgf(ownerElement, ioddbf.ucsqxp(iodiio.agynar("", 59525), iodiil.agynah(1293)));
            owner.bpwlat = iodcql.csihgd(ownerElement, ioddbf.ucsqxp(iodiio.agynar("", 61012), iodiil.agynah(1294)));
            entry.niuwrq = owner;
        }
        /// <summary>
        /// Same pattern as ReadOwner. With no source child, niuwrr is left untouched.
        /// </summary>
        private void ReadSource(XElement element, iodcqq entry)
        {
            XElement sourceElement = element.Element(ioddbf.ucsqxp(iodiio.agynar("", 62248), iodiil.agynah(1295)));
            if (sourceElement == null)
            {
                return;
            }
            iodcrx source = new iodcrx();
            source.rufkda = iodcql.csihgf(sourceElement, ioddbf.ucsqxp(iodiio.agynar("", 60249), iodiil.agynah(1296)));
            source.Name = iodcql.csihgf(sourceElement, ioddbf.ucsqxp(iodiio.agynar("", 59922), iodiil.agynah(1297)));
            source.rufkcz = iodcql.csihgf(sourceElement, ioddbf.ucsqxp(iodiio.agynar("", 57364), iodiil.agynah(1298)));
            source.rufkdc = iodcql.csihgc(sourceElement, ioddbf.ucsqxp(iodiio.agynar("", 57402), iodiil.agynah(1299)));
            source.rufkdb = iodcql.csihgf(sourceElement, ioddbf.ucsqxp(iodiio.agynar("", 58496), iodiil.agynah(1300)));
            source.Url = iodcql.csihgf(sourceElement, ioddbf.ucsqxp(iodiio.agynar("", 63159), iodiil.agynah(1301)));
            entry.niuwrr = source;
        }
        /// <summary>
        /// Thin wrapper so every entry-level date goes through iodcql.csihgg.
        /// </summary>
        private DateTime? ReadDate(XElement element, string name)
        {
            return iodcql.csihgg(element, name);
        }
        private void ReadTags(XElement element, ICollection<string> tags)
        {
            // Only direct children of the tags element are read, whatever their names. An empty
            // tag element adds an empty string, because XElement.Value yields empty text for no
            // content.
            XElement tagsElement = element.Element(ioddbf.ucsqxp(iodiio.agynar("", 61808), iodiil.agynah(1307)));
            if (tagsElement != null)
            {
                foreach (XElement tag in tagsElement.Elements())
                {
                    if (tag.Value != null)
                    {
                        tags.Add(tag.Value);
                    }
                }
            }
        }
        private void ReadMetadataItems(XElement element, ICollection<iodcpg> items)
        {
            XElement itemsElement = element.Element(ioddbf.ucsqxp(iodiio.agynar("", 58235), iodiil.agynah(1308)));
            if (itemsElement != null)
            {
                // Items are collected from any depth below the items element, not just its direct
                // children.
                foreach (XElement itemElement in itemsElement.Descendants(ioddbf.ucsqxp(iodiio.agynar("", 59434), iodiil.agynah(1309))))
                {
                    iodcpg item = this.ReadMetadataItem(itemElement);
                    if (item == null)
                    {
                        continue;
                    }
                    // These two values are assigned after the item has deserialized itself, so
                    // they override anything that step set on oxiogt or oxiogu.
                    item.oxiogt = iodcql.csihgf(itemElement, ioddbf.ucsqxp(iodiio.agynar("", 61234), iodiil.agynah(1310)));
                    item.oxiogu = iodcql.csihgg(itemElement, ioddbf.ucsqxp(iodiio.agynar("", 63348), iodiil.agynah(1311)));
                    items.Add(item);
                }
            }
        }
        private void ReadResources(XElement element, ICollection<iodcrm> resources)
        {
            XElement resourcesElement = element.Element(ioddbf.ucsqxp(iodiio.agynar("", 62052), iodiil.agynah(1312)));
            if (resourcesElement != null)
            {
                // Every direct child counts as a resource. A child without a non-empty id aborts
                // the whole parse instead of being skipped.
                foreach (XElement resourceElement in resourcesElement.Elements())
                {
                    string id = iodcql.csihgf(resourceElement, ioddbf.ucsqxp(iodiio.agynar("", 59700), iodiil.agynah(1313)));
                    if (string.IsNullOrEmpty(id))
                    {
                        throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61386), iodiil.agynah(1314)));
                    }
                    iodcrm resource = this.registry.xmpvkx(id);
                    // The element's text content becomes cpjhxs on the registry-created resource.
                    resource.cpjhxs = resourceElement.Value;
                    resource.oxiogt = iodcql.csihgf(resourceElement, ioddbf.ucsqxp(iodiio.agynar("", 57724), iodiil.agynah(1315)));
                    resources.Add(resource);
                }
            }
        }
        private void ReadFiles(XElement element, ICollection<iodcrl> files)
        {
            XElement filesElement = element.Element(ioddbf.ucsqxp(iodiio.agynar("", 58572), iodiil.agynah(1316)));
            if (filesElement != null)
            {
                // Same rule as resources: each direct child needs a non-empty id, or the parse
                // fails.
                foreach (XElement fileElement in filesElement.Elements())
                {
                    string id = iodcql.csihgf(fileElement, ioddbf.ucsqxp(iodiio.agynar("", 57921), iodiil.agynah(1317)));
                    if (string.IsNullOrEmpty(id))
                    {
                        throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 59933), iodiil.agynah(1318)));
                    }
                    iodcrl file = this.registry.xmpvkw(id);
                    file.oxiogw = iodcql.csihgd(fileElement, ioddbf.ucsqxp(iodiio.agynar("", 62913), iodiil.agynah(543)));
                    file.oxiogx = iodcql.csihgd(fileElement, ioddbf.ucsqxp(iodiio.agynar("", 61847), iodiil.agynah(1319)));
                    file.oxiogu = iodcql.csihgg(fileElement, ioddbf.ucsqxp(iodiio.agynar("", 60556), iodiil.agynah(1320)));
                    file.oxiogv = iodcql.csihgc(fileElement, ioddbf.ucsqxp(iodiio.agynar("", 62653), iodiil.agynah(1321)));
                    file.oxiogt = iodcql.csihgf(fileElement, ioddbf.ucsqxp(iodiio.agynar("", 59710), iodiil.agynah(1322)));
                    files.Add(file);
                }
            }
        }
        private iodcpg ReadMetadataItem(XElement element)
        {
            // The id is looked up as a namespace-qualified attribute. An id attribute without that
            // namespace is treated as missing, which raises iodcks.
            XAttribute idAttribute = element.Attribute(XName.Get(ioddbf.ucsqxp(iodiio.agynar("", 58630), iodiil.agynah(1323)), ioddbf.ucsqxp(iodiio.agynar("", 59958), iodiil.agynah(1324))));
            if (idAttribute == null)
            {
                throw new iodcks(iodcrw.MissingMetadataId);
            }
            string id = idAttribute.Value;
            // The registry receives both the id and the element's full XML text. A null result is
            // reported as iodcks with the id formatted into the message.
            iodcpg item = this.registry.xmpvku(id, element.ToString());
            if (item == null)
            {
                throw new iodcks(string.Format(ioddbf.ucsqxp(iodiio.agynar("", 58674), iodiil.agynah(1325)), id));
            }
            // If the item is not itself iodcrs, iodcqx.voxpjf is asked for one. If neither yields
            // one, the item is returned without its element content being read.
            iodcrs serializable = item as iodcrs;
            if (serializable == null)
            {
                serializable = iodcqx.voxpjf(item);
            }
            if (serializable != null)
            {
                // The reader covers only this item element and is disposed right after
                // deserialization.
                using (XmlReader xmlReader = element.CreateReader())
                {
                    serializable.xpeoci(xmlReader);
                }
            }
            return item;
        }
        /// <summary>
        /// Public and static so callers can locate a header without parsing. Only direct children
        /// of the given element are checked: first an unqualified name, then the same local name in
        /// the iodcmb.kethyu namespace. A null element gives null.
        /// </summary>
        public static XElement jonhev(XElement apq)
        {
            if (apq == null)
            {
                return null;
            }
            XElement header = apq.Element(ioddbf.ucsqxp(iodiio.agynar("", 60116), iodiil.agynah(1326)));
            if (header == null)
            {
                header = apq.Element(XName.Get(ioddbf.ucsqxp(iodiio.agynar("", 60116), iodiil.agynah(1326)), iodcmb.kethyu));
            }
            return header;
        }
        private void ReadLegacyManifest(XDocument doc)
        {
            // The legacy path re-reads the whole document from its string form, not just the
            // header element.
            iodcmb legacy = iodcmb.cemyre(doc.ToString());
            this.metadata = legacy;
            this.rawData = legacy.eniidy;
        }
        private void ReadMetadataHeader(XElement header)
        {
            XElement metadataElement = header.Element(ioddbf.ucsqxp(iodiio.agynar("", 61168), iodiil.agynah(1327)));
            // A header without a metadata child returns here, leaving metadata and rawData
            // unchanged.
            if (metadataElement == null)
            {
                return;
            }
            string id = iodcql.csihgf(metadataElement, ioddbf.ucsqxp(iodiio.agynar("", 62000), iodiil.agynah(1328)));
            if (id == null)
            {
                throw new iodcks(ioddbf.ucsqxp(iodiio.agynar("", 57619), iodiil.agynah(1329)));
            }
            // An unknown id is reported as NotSupportedException, which jonhfb then wraps.
            iodcnb value = this.FindMetadata(id);
            if (value == null)
            {
                throw new NotSupportedException(string.Format(ioddbf.ucsqxp(iodiio.agynar("", 60909), iodiil.agynah(1330)), id));
            }
            // The reader spans the entire header, not just the metadata child, so deserialization
            // sees sibling elements such as the data element too.
            using (XmlReader xmlReader = header.CreateReader())
            {
                DeserializeMetadata(value, xmlReader);
            }
            // metadata is stored before the data element is decoded, so invalid base64 throws
            // after metadata has already been replaced.
            this.metadata = value;
            XElement dataElement = header.Element(ioddbf.ucsqxp(iodiio.agynar("", 58752), iodiil.agynah(759)));
            if (dataElement != null)
            {
                this.rawData = System.Convert.FromBase64String(dataElement.Value);
            }
        }
        private iodcnb FindMetadata(string id)
        {
            return this.registry.xmpvkv(id);
        }
        private static void DeserializeMetadata(iodcnb value, XmlReader reader)
        {
            // Metadata objects that are not iodcrs are kept as the registry created them, with
            // nothing read from the header.
            iodcrs serializable = value as iodcrs;
            if (serializable != null)
            {
                serializable.xpeoci(reader);
            }
        }
    }
}
