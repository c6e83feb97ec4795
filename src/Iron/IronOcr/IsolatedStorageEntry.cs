/*
 * Loads and saves the Usage text and base64 permission bytes of an IsolatedStorageData object as
 * XML. ReadXml scans every remaining element in the reader and takes the contents of Usage and
 * IsolatedStorageFilePermission elements. WriteXml writes those two child elements back, leaving
 * out empty values.
 */
using System;
using System.Linq;
using System.Xml;
using System.Security;

namespace IronOcr
{
namespace Extensions
{
        /// <summary>Class IsolatedStorageEntry.</summary>
        internal sealed class IsolatedStorageEntry : XmlEntryBase, IXmlEntry 
        {
            /// <summary>
            /// The same data object passed to the base constructor; ReadXml fills it and WriteXml
            /// serializes it.
            /// </summary>
            private readonly IsolatedStorageData entry;
            /// <summary>Constructs a new instance of the IsolatedStorageEntry class.</summary>
            ///<param name="value">IsolatedStorageEntry instance.</param>
            public IsolatedStorageEntry(IsolatedStorageData value) : base(value)
            {
                entry = value;
            }
            /// <summary>Fills in IsolatedStorageEntry from an XML element in the given reader.</summary>
            ///<param name="value">An XmlReader.</param>
            public void ReadXml(Object value)
            {
                var xmlReader = value as XmlReader;
                // An argument that is not an XmlReader returns at once and leaves the entry
                // unchanged.
                if (xmlReader == null)
                {
                    return;
                }
                // Reads to the end of the reader rather than one element, so a later Usage or
                // permission element overwrites an earlier one.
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
                            // Each attribute is visited and passed to IsIgnoredAttribute, but no
                            // attribute value is stored for this entry.
                            xmlReader.MoveToAttribute(i);
                            IsIgnoredAttribute(xmlReader);
                        }
                    }
                    else if (xmlReader.Name == "Usage")
                    {
                        entry.Usage = ReadContent(xmlReader);
                    }
                    else if (xmlReader.Name == "IsolatedStorageFilePermission")
                    {
                        string s = ReadContent(xmlReader);
                        // Empty text keeps the existing PermissionData; text that is not valid
                        // base64 makes Convert.FromBase64String throw a FormatException.
                        if (!StringHelper.IsEmpty(s))
                        {
                            entry.PermissionData = Convert.FromBase64String(s);
                        }
                    }
                }
            }
            /// <summary>Save IsolatedStorageEntry.</summary>
            ///<param name="obj">IsolatedStorageEntry.</param>
            public void WriteXml(Object obj)
            {
                XmlWriter writer = obj as XmlWriter;
                if (writer == null)
                {
                    return;
                }
                if (!StringHelper.IsEmpty(this.entry.Usage))
                {
                    writer.WriteElementString("Usage", this.entry.Usage);
                }
                var bytes = this.entry.PermissionData;
                // Null or zero-length bytes write no element, which reads back as the empty case
                // above.
                if (bytes != null && bytes.Length != 0)
                {
                    writer.WriteElementString("IsolatedStorageFilePermission", Convert.ToBase64String(this.entry.PermissionData));
                }
            }
        }
}
}
