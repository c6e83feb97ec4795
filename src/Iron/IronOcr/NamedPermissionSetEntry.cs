/*
 * Maps the Unrestricted and Version attributes of a CodeAccessSecurity element to and from a
 * NamedPermissionSetData object. ReadXml scans all remaining elements, skips all others, and
 * copies the attributes that IsIgnoredAttribute does not reject. WriteXml writes the two values
 * back as attributes of whatever element the writer has open.
 */
using System;
using System.Linq;
using System.Xml;
using System.Security;

namespace IronOcr
{
namespace Extensions
{
        /// <summary>Class NamedPermissionSetEntry.</summary>
        internal sealed class NamedPermissionSetEntry : XmlEntryBase, IXmlEntry 
        {
            private readonly NamedPermissionSetData entry;
            /// <summary>Constructs a new NamedPermissionSetEntry instance.</summary>
            ///<param name="value">NamedPermissionSetEntry contents.</param>
            public NamedPermissionSetEntry(NamedPermissionSetData value) : base(value)
            {
                this.entry = value;
            }

            /// <summary>Fills in a NamedPermissionSetEntry from an XML element in the given reader.</summary>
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
                    // Only the attributes of CodeAccessSecurity elements are used; element content
                    // is never read here.
                    if (!(xmlReader.Name == "CodeAccessSecurity"))
                    {
                        continue;
                    }
                    var num = xmlReader.AttributeCount;
                    for (var i = 0; i < num; i++)
                    {
                        xmlReader.MoveToAttribute(i);

                        if (!IsIgnoredAttribute(xmlReader))
                        {
                            var name = xmlReader.Name;
                            if (name == "Unrestricted")
                            {
                                // A null value is stored as an empty string, which WriteXml then
                                // treats as absent.
                                entry.Unrestricted = xmlReader.Value ?? "";
                            }
                            else if (name == "Version" || name == "Name")
                            {
                                entry.Version = xmlReader.Value ?? "";
                            }
                        }
                    }
                }
            }

            /// <summary>Save NamedPermissionSetEntry.</summary>
            /// <param name="cType">NamedPermissionSetEntry.</param>
            public void WriteXml(Object cType)
            {
                XmlWriter xmlWriter = cType as XmlWriter;
                if (xmlWriter == null)
                {
                    return;
                }
                // WriteAttributeString needs an open start tag, so the caller must have begun the
                // element first. Empty values are left out.
                if (!StringHelper.IsEmpty(this.entry.Unrestricted))
                {
                    xmlWriter.WriteAttributeString("Unrestricted", this.entry.Unrestricted);
                }
                if (!StringHelper.IsEmpty(this.entry.Version))
                {
                    xmlWriter.WriteAttributeString("Version", this.entry.Version);
                }
            }
        }
}
}
