/*
 * Holds a selectable policy's id and display name, read from policy XML, and compares policies by
 * id without regard to case.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace Talrarel.DataHound.Win
{
    public class PolicyItem
    {
        public string UniqueId { get; set; }

        public string Name { get; set; }

        public PolicyItem(string uniqueId, string name) : this()
        {

            this.UniqueId = uniqueId;
            this.Name = name;
        }

        public PolicyItem(string xmlText)
        {
            var xdoc = XDocument.Parse(xmlText);

            // Metadata and Name are looked up in the root element's namespace; if an element or
            // the id attribute is missing, a NullReferenceException is thrown.
            var ns = xdoc.Root.Name.NamespaceName;

            var metaDataNode = xdoc.Root.Element(XName.Get("Metadata", ns));

            var nameNode = metaDataNode.Element(XName.Get("Name", ns));

            this.UniqueId = metaDataNode.Attribute("id").Value;
            this.Name = nameNode.Value;
        }

        public PolicyItem()
        {

        }

        public override string ToString() => this.Name;

        public override bool Equals(object obj)
        {
            if (obj is PolicyItem p)
            {
                // Ids that differ only in letter case count as equal, and GetHashCode lowercases
                // the same way so hashed lookups agree.
                return this.UniqueId.ToLowerInvariant() == p.UniqueId.ToLowerInvariant();
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.UniqueId.ToLowerInvariant().GetHashCode();  
        }
    }
}
