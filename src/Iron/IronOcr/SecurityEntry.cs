/*
 * Reads and writes the Disabled text and PermissionSet content of a SecurityEntryData object.
 * ReadXml scans all remaining elements. It takes Disabled from the attributes of any
 * CodeAccessSecurity element and PermissionSet from that element's content. WriteXml puts Disabled
 * on the open element as an attribute and PermissionSet in a child element.
 */
using System;
using System.Linq;
using System.Xml;
using System.Security;

namespace IronOcr
{
namespace Extensions
{
        /// <summary>Class SecurityEntry.</summary>
        internal sealed class SecurityEntry : XmlEntryBase, IXmlEntry 
        {
            
            
            private readonly SecurityEntryData entry;
            /// <summary>Constructs a new SecurityEntry.</summary>
            ///<param name="value">SecurityEntry contents.</param>
            public SecurityEntry(SecurityEntryData value) : base(value)
            {
                this.entry = value;
            }

            /// <summary>Fills in a SecurityEntry from an XML element in the given reader.</summary>
            /// <param name="value">An XmlReader.</param>
            public void ReadXml(Object value)
            {
                XmlReader xmlReader = value as XmlReader;
                if (xmlReader == null)
                {
                    return;
                }
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    if (xmlReader.Name == "CodeAccessSecurity")
                    {
                        var attrCount = xmlReader.AttributeCount;
                        for (var i = 0; i < attrCount; i++)
                        {
                            xmlReader.MoveToAttribute(i);
                            // Ignored attributes and any attribute other than Disabled are passed
                            // over; a repeated element overwrites earlier values.
                            if (!this.IsIgnoredAttribute(xmlReader) && xmlReader.Name == "Disabled")
                            {
                                this.entry.Disabled = xmlReader.Value;
                            }
                        }
                    }
                    else if (xmlReader.Name == "PermissionSet")
                    {
                        // The content read here replaces any earlier PermissionSet.
                        this.entry.PermissionSet = this.ReadContent(xmlReader);
                    }
                }
            }
            /// <summary>Save SecurityEntry.</summary>
            /// <param name="obj">SecurityEntry.</param>
            public void WriteXml(Object obj)
            {
                XmlWriter writer = obj as XmlWriter;
                if (writer == null)
                {
                    return;
                }
                // The attribute must be written before the element: once WriteElementString starts
                // child content the start tag closes, and XmlWriter then rejects further
                // attributes with an InvalidOperationException.
                if (!StringHelper.IsEmpty(this.entry.Disabled))
                {
                    writer.WriteAttributeString("Disabled", this.entry.Disabled);
                }
                if (!StringHelper.IsEmpty(this.entry.PermissionSet))
                {
                    writer.WriteElementString("PermissionSet", this.entry.PermissionSet);
                }
            }
        }
}
}
