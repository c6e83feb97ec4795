/*
 * Maps a target object's boolean and text values to and from XML. Reading scans every element,
 * parsing the attributes of String elements and taking a Stub1 element's value through qkh.
 * Writing adds attributes to the element the caller has open, then a Stub1 child element, and does
 * nothing if the argument is not an XmlWriter.
 */
using System;
using System.Xml;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyyl : tlpyyi, tlpyzd
    {
        private readonly tlpywx target;
        public tlpyyl(tlpywx source) : base(source)
        {
            target = source;
        }
        public void vtbssn(object readerObject)
        {
            XmlReader reader = readerObject as XmlReader;
            if (reader == null)
            {
                return;
            }
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // Only String elements have their attributes read; attribute names other than the
                // three listed are passed over without error.
                if (reader.Name == "String")
                {
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        if (ogserk(reader))
                        {
                            continue;
                        }
                        string attributeName = reader.Name;
                        if (attributeName == "value")
                        {
                            // XmlConvert.ToBoolean accepts true, false, 1 and 0, so value="1"
                            // stores true; any other text throws a FormatException.
                            target.fdmhig = new Nullable < bool >(XmlConvert.ToBoolean(reader.Value));
                        }
                        else if (attributeName == "boovalue")
                        {
                            target.fdmhig = new Nullable < bool >(XmlConvert.ToBoolean(reader.Value));
                        }
                        else if (attributeName == "Stub2")
                        {
                            target.fdmhig = reader.Value;
                        }
                    }
                }
                else if (reader.Name == "Stub1")
                {
                    target.fdmhih = qkh(reader);
                }
            }
        }
        public void vtbsso(object writerObject)
        {
            XmlWriter writer = writerObject as XmlWriter;
            if (writer == null)
            {
                return;
            }
            // Attributes are written first because XmlWriter rejects attributes once element
            // content exists; each one is written only when its value is present.
            if (!tlpyxw.qjp(target.fdmhig))
            {
                writer.WriteAttributeString("no value", target.fdmhig);
            }
            Nullable < bool > nullable = target.fdmhig;
            if (nullable.HasValue)
            {
                writer.WriteAttributeString("value", XmlConvert.ToString(nullable.Value));
            }
            // The Stub1 element is left out when qjp returns true for its value.
            if (!tlpyxw.qjp(target.fdmhih))
            {
                writer.WriteElementString("Stub1", target.fdmhih);
            }
        }
    }
}
