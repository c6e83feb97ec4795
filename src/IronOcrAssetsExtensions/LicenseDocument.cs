/*
 * Turns an XML text into a list of license objects plus an optional cryptography object and
 * signature, building typed parts through the factory given to the constructor. Load parses the
 * text, keeps the parsed tree, then ReadDocument builds one license per matching element and
 * afterwards looks for a cryptography element under the root. Each license is filled by helper
 * readers for dates, values, customer, product and several collections, and the collection readers
 * ask the factory for objects by type name, letting objects that can read XML load themselves from
 * their element. Until Load succeeds, Licenses is empty and the other properties are null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Default implementation of <see cref="tlpyuc" />.
    /// </summary>
    internal sealed class LicenseDocument : tlpyuc
    {
        /// <summary>
        /// Set only by the two cryptography readers and never reset, so it keeps the value from an
        /// earlier Load when a later document has no cryptography element.
        /// </summary>
        private tlpyum cryptography = null;
        /// <summary>
        /// Assigned once in the constructor after a null check, so the readers can call it without
        /// checking.
        /// </summary>
        private tlpyyg factory = null;
        /// <summary>
        /// Created in the constructor and reused for the object's lifetime; ReadDocument clears it,
        /// so callers holding this list see it refilled by each Load.
        /// </summary>
        private List<tlpyzc> licenses = null;
        /// <summary>
        /// Like cryptography, this is not cleared between loads and stays null when the
        /// cryptography element has no signature child.
        /// </summary>
        private byte[] signature = null;
        /// <summary>
        /// Holds the parsed tree even when reading it afterwards throws, because it is assigned
        /// before ReadDocument runs.
        /// </summary>
        private XDocument document = null;
        /// <summary>
        /// Gets the cryptography that was read from the document.
        /// </summary>
        public tlpyum Cryptography
        {
            get
            {
                return cryptography;
            }
        }
        /// <summary>
        /// Gets the signature that was read from the document.
        /// </summary>
        public byte[] Signature
        {
            get
            {
                return signature;
            }
        }
        /// <summary>
        /// Gets the loaded xml document.
        /// </summary>
        public XDocument Document
        {
            get
            {
                return document;
            }
        }
        /// <summary>
        /// Creates a new instance of <see cref="LicenseDocument" />.
        /// </summary>
        /// <param name="objectFactory"> Creates the objects whose types are named in the document. </param>
        /// <exception cref="System.ArgumentNullException"> If the objectFactory parameter is null. </exception>
        public LicenseDocument(tlpyyg objectFactory)
        {
            if (objectFactory == null)
            {
                throw new ArgumentNullException(nameof(objectFactory));
            }
            // The list instance never changes after this, which lets Licenses and the interface
            // property hand out the same object.
            licenses = new List<tlpyzc>();
            factory = objectFactory;
        }
        /// <summary>
        /// Gets the licenses read from the document.
        /// </summary>
        public IList<tlpyzc> Licenses
        {
            get
            {
                return licenses;
            }
        }
        /// <summary>
        /// Explicit interface member returning the same list as Licenses, seen only as a read-only
        /// sequence.
        /// </summary>
        IEnumerable<tlpyzc> tlpyuc.yfbgcj
        {
            get
            {
                return licenses;
            }
        }
        /// <summary>
        /// Loads the contents of the document.
        /// </summary>
        /// <param name="xml"> The contents. </param>
        /// <exception cref="System.ArgumentNullException"> If the xml parameter is null. </exception>
        /// <exception cref="tlpysd"> If the document cannot be loaded. </exception>
        public void Load(string xml)
        {
            // Checked before the try block, so this exception reaches the caller unwrapped.
            if (xml == null)
            {
                throw new ArgumentNullException(nameof(xml));
            }
            try
            {
                XDocument parsed = XDocument.Parse(xml, LoadOptions.None);
                document = parsed;
                ReadDocument(parsed, xml);
            }
            catch (Exception exception)
            {
                // Exceptions of this type pass through as they are; any other failure, such as
                // malformed XML, an InvalidOperationException from a missing type name or a
                // FormatException from bad Base64, is wrapped by the call below and that result is
                // thrown.
                if (exception is tlpysd)
                {
                    throw;
                }
                throw tlpyyv.cgulsu.qkl(exception);
            }
        }
        private void ReadDocument(XDocument source, string xml)
        {
            // Clearing first means each Load replaces the licenses rather than appending to those
            // of an earlier document.
            licenses.Clear();
            // Descendants searches the whole tree, so license elements are found at any depth, not
            // only under the root.
            foreach (XElement element in source.Descendants(tlpytm.qkf))
            {
                var license = default(tlpyyb);
                license = ReadLicense(element, xml);
                licenses.Add(license);
            }
            var cryptographyElement = default(XElement);
            // Only direct children of the root are searched, and only after all licenses have been
            // read.
            cryptographyElement = FindCryptographyElement(source.Root);
            if (cryptographyElement == null)
            {
                return;
            }
            // An element in that namespace is read by parsing the whole document; any other is
            // read through a type name and the factory.
            if (cryptographyElement.Name.NamespaceName == tlpytm.aqlkir)
            {
                ReadCryptography(source);
            }
            else
            {
                ReadCryptographyElement(cryptographyElement);
            }
        }
        /// <summary>
        /// Builds one license; the order below only decides which fields are set first, as each
        /// reader works on its own child elements.
        /// </summary>
        private tlpyyb ReadLicense(XElement element, string xml)
        {
            // Each license receives the full document text, not just its own element, so with two
            // license elements both hold the same string.
            var license = new tlpyyb(xml);
            // The ReadCollection overload is chosen at compile time by the element type of the
            // collection property passed in.
            ReadCollection(element, license.wxbxer);
            ReadCollection(element, license.wxbxeq);
            license.wxbxej = ReadDate(element, tlpytm.pscogp);
            license.wxbxek = ReadDate(element, tlpytm.wmlxmc);
            ReadValues(element, license.wxbxep);
            license.wxbxeh = tlpyxw.ulljnr(element, tlpytm.qhliie);
            ReadCustomer(element, license);
            license.wxbxel = ReadDate(element, tlpytm.taywoy);
            ReadCollection(element, license.wxbxeo);
            ReadCollection(element, license.wxbxes);
            ReadProduct(element, license);
            license.wxbxei = tlpyxw.ulljnr(element, tlpytm.kmrl);
            return license;
        }
        /// <summary>
        /// Sets the license's product only when the product child exists; otherwise that property
        /// keeps whatever the new license started with.
        /// </summary>
        private void ReadProduct(XElement element, tlpyyb license)
        {
            var product = default(tlpyze);
            var productElement = element.Element(tlpytm.tkoub);
            if (productElement != null)
            {
                product = new tlpyze();
                product.opxjni = tlpyxw.ulljnr(productElement, tlpytm.hkykt);
                product.opxjng = tlpyxw.qju(productElement, tlpytm.blwk);
                product.opxjng = tlpyxw.ulljnr(productElement, tcsrbo.aqlkir("イチ癤曜瑜慄番", 22465));
                product.opxjnh = tlpyxw.ulljnr(productElement, tcsrbo.aqlkir("■た買慂数筤芞周薣", 59176));
                product.Name = tlpyxw.ulljnr(productElement, tcsrbo.aqlkir("◌た百", 46882));
                product.opxjnj = tlpyxw.ulljnr(productElement, tcsrbo.aqlkir("セフ売", 46820));
                license.wxbxem = product;
            }
        }
        /// <summary>
        /// Same pattern as ReadProduct: without the customer child, the license's customer is left
        /// untouched.
        /// </summary>
        private void ReadCustomer(XElement element, tlpyyb license)
        {
            var customer = default(tlpyzi);
            var customerElement = element.Element(tlpytm.bhcru);
            if (customerElement != null)
            {
                customer = new tlpyzi();
                customer.eisrcg = tlpyxw.ulljnr(customerElement, tcsrbo.aqlkir("◂欆幨諘坒畆篧周薣", 57600));
                customer.eisrch = tlpyxw.ulljnr(customerElement, tcsrbo.aqlkir("ソセ妺束析", 23062));
                customer.Name = tlpyxw.ulljnr(customerElement, tcsrbo.aqlkir("ソね典", 23026));
                customer.eisrci = tlpyxw.ulljnr(customerElement, tlpytm.ptskzr);
                customer.eisrcj = tlpyxw.ulljnr(customerElement, tcsrbo.aqlkir("▪えび刀", 60773));
                customer.eisrck = tlpyxw.ulljnq(customerElement, tcsrbo.aqlkir("たCa", 22669));
                license.wxbxen = customer;
            }
        }
        /// <summary>
        /// Returns a nullable date, letting a missing or empty value stay null instead of becoming
        /// a default date.
        /// </summary>
        private DateTime? ReadDate(XElement element, string name)
        {
            return tlpyxw.qjv(element, name);
        }
        /// <summary>
        /// Uses Descendants of the license element itself rather than of a container, so matching
        /// elements at any depth below it are collected.
        /// </summary>
        private void ReadCollection(XElement element, ICollection<string> items)
        {
            var entry = default(tlpyzl);
            foreach (XElement child in element.Descendants(tcsrbo.aqlkir("、ね切恮覴", 63210)))
            {
                entry = new tlpyzl();
                entry.egshjf = tlpyxw.ulljnr(child, tlpytm.pdjawy);
                entry.egshjc = tlpyxw.ulljnr(child, tlpytm.srztgk);
                entry.egshje = tlpyxw.ulljnr(child, tlpytm.sgsygt);
                entry.egshjd = tlpyxw.ulljnr(child, tcsrbo.aqlkir("ピ61", 22353));
                // Only the string form of each entry is stored; the entry object itself is
                // discarded.
                items.Add(entry.ToString());
            }
        }
        private void ReadValues(XElement element, ICollection<string> values)
        {
            var valuesElement = element.Element(tcsrbo.aqlkir("♢ぴ正樽畄", 64067));
            if (valuesElement != null)
            {
                // Direct children of the values element are taken in document order, whatever
                // their names, and only their text is kept.
                foreach (XElement child in valuesElement.Elements())
                {
                    string value = child.Value;
                    if (value == null)
                    {
                        continue;
                    }
                    values.Add(child.Value);
                }
            }
        }
        /// <summary>
        /// Reads items from a container that is a direct child of the license; each matching
        /// descendant is turned into an object by CreateClientData.
        /// </summary>
        private void ReadCollection(XElement element, ICollection<tlpywr> items)
        {
            var itemsElement = element.Element(tlpytm.qpnk);
            if (itemsElement != null)
            {
                foreach (XElement child in itemsElement.Descendants(tcsrbo.aqlkir("ひ正畽篩", 23009)))
                {
                    var item = default(tlpywr);
                    item = CreateClientData(child);
                    if (item == null)
                    {
                        continue;
                    }
                    item.llceok = tlpyxw.ulljnr(child, tlpytm.wftle);
                    item.llceol = tlpyxw.qjv(child, tlpytm.orppme);
                    items.Add(item);
                }
            }
        }
        /// <summary>
        /// Every direct child of the container becomes an item whose concrete type is named in the
        /// child and created by the factory.
        /// </summary>
        private void ReadCollection(XElement element, ICollection<tlpyyx> items)
        {
            var itemsElement = element.Element(tlpytm.qpem);
            if (itemsElement != null)
            {
                foreach (XElement child in itemsElement.Elements())
                {
                    string typeName = tlpyxw.ulljnr(child, tlpytm.jsvxh);
                    // A child without a type name stops the whole load; Load wraps this exception
                    // because it is not of the rethrown type.
                    if (string.IsNullOrEmpty(typeName))
                    {
                        throw new InvalidOperationException("The element has no type name.");
                    }
                    tlpyyx item = factory.wyglbs(typeName);
                    item.llceok = tlpyxw.ulljnr(child, tlpytm.loomw);
                    // The child's text, including text of any nested elements, becomes the item's
                    // value.
                    item.kxgiyo = child.Value;
                    items.Add(item);
                }
            }
        }
        /// <summary>
        /// Same flow as the previous overload, but the container and type name are looked up by
        /// other names and each item gets more fields.
        /// </summary>
        private void ReadCollection(XElement element, ICollection<tlpyyw> items)
        {
            var itemsElement = element.Element(tcsrbo.aqlkir("◐ぜ右暫試", 57268));
            if (itemsElement != null)
            {
                foreach (XElement child in itemsElement.Elements())
                {
                    string typeName = tlpyxw.ulljnr(child, tcsrbo.aqlkir("▫ぜ売暦罔", 46747));
                    if (string.IsNullOrEmpty(typeName))
                    {
                        throw new InvalidOperationException("The element has no type name.");
                    }
                    tlpyyw item = factory.wyglbr(typeName);
                    item.llceok = tlpyxw.ulljnr(child, tlpytm.ihtzz);
                    item.ciscwn = tlpyxw.qju(child, tlpytm.smgof);
                    item.llceol = tlpyxw.qjv(child, tcsrbo.aqlkir("◇たCa", 22689));
                    item.ciscwm = tlpyxw.ulljnq(child, tlpytm.hoqig);
                    item.ciscwo = tlpyxw.qju(child, tlpytm.mmip);
                    items.Add(item);
                }
            }
        }
        /// <summary>
        /// Creates one object from an element whose type attribute is namespace-qualified, then
        /// lets it read itself from the same element when it can.
        /// </summary>
        private tlpywr CreateClientData(XElement element)
        {
            var typeAttribute = element.Attribute(XName.Get(tlpytm.ytgerx, tlpytm.nfzvx));
            if (typeAttribute == null)
            {
                throw new tlpysd(tlpyzh.ClientDataMustHaveTypeAttribute);
            }
            string typeName = typeAttribute.Value;
            // The factory receives both the type name and the element's XML text.
            var created = factory.vabohg(typeName, element.ToString());
            if (created == null)
            {
                throw new tlpysd(string.Format(Resources.ExceptionMessage.JTypeNotFound, typeName));
            }
            // If the object cannot read XML itself, a converted reader is requested; when neither
            // exists, the object is returned as the factory built it.
            var serializable = created as tlpyzd;
            if (serializable == null)
            {
                serializable = tlpyyi.ogserk(created);
            }
            if (serializable == null)
            {
                return created;
            }
            // The reader is disposed by the using block once the object has read the element.
            using (var reader = element.CreateReader())
            {
                serializable.vtbssn(reader);
            }
            return created;
        }
        /// <summary>
        /// Finds the cryptography element in <paramref name="element" />.
        /// </summary>
        /// <param name="element">
        /// The XML element that contains the cryptography information.  If <paramref name="element" />
        /// is null, the element returned will be null.
        /// </param>
        /// <returns> The cryptography element <see cref="XElement" /> or null if not found. </returns>
        public static XElement FindCryptographyElement(XElement element)
        {
            if (element == null)
            {
                return null;
            }
            // The unqualified name is tried first; the namespaced name is used only when that
            // lookup finds nothing.
            var found = element.Element(tlpytm.nkptwy);
            if (found == null)
            {
                found = element.Element(XName.Get(tlpytm.nkptwy, tlpytm.aqlkir));
            }
            return found;
        }
        /// <summary>
        /// Parses the re-serialized tree rather than the original xml string, and takes the
        /// signature from the parsed result instead of a separate element.
        /// </summary>
        private void ReadCryptography(XDocument source)
        {
            var read = tlpytm.kskvxp(source.ToString());
            cryptography = read;
            signature = read.qxspci;
        }
        private void ReadCryptographyElement(XElement element)
        {
            // Without a type element this returns quietly and leaves cryptography and signature as
            // they were.
            var typeElement = element.Element(tlpytm.ywtzxg);
            if (typeElement == null)
            {
                return;
            }
            string typeName = tlpyxw.ulljnr(typeElement, Resources.XElementName.TypeName);
            // Only a null name is rejected here; an empty name is passed on to the factory.
            if (typeName == null)
            {
                throw new tlpysd(Resources.ExceptionMessage.TypeOfCryptographyNotFound);
            }
            var created = default(tlpyum);
            created = CreateCryptography(typeName);
            if (created == null)
            {
                // When the factory cannot build the named type this throws NotSupportedException,
                // which Load then wraps.
                throw new NotSupportedException(string.Format(Resources.ExceptionMessage.JTypeNotFound, typeName));
            }
            using (var reader = element.CreateReader())
            {
                ReadXml(created, reader);
            }
            // Assigned only after the object has read its XML, so a failure during reading leaves
            // the previous cryptography in place.
            cryptography = created;
            var signatureElement = default(XElement);
            signatureElement = element.Element(tlpytm.hycutb);
            if (signatureElement != null)
            {
                // The element text must be valid Base64; otherwise the exception leaves the new
                // cryptography set but the old signature kept.
                signature = Convert.FromBase64String(signatureElement.Value);
            }
        }
        private tlpyum CreateCryptography(string typeName)
        {
            return factory.lwiufp(typeName);
        }
        /// <summary>
        /// Objects that cannot read XML are left as the factory created them, with nothing read.
        /// </summary>
        private static void ReadXml(tlpyum target, XmlReader reader)
        {
            var serializable = target as tlpyzd;
            if (serializable != null)
            {
                serializable.vtbssn(reader);
            }
        }
    }
}
