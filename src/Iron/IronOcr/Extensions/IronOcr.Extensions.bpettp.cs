/*
 * XML helpers: factories with no XmlResolver, plus extensions that append a child element or write
 * an attribute as culture-invariant text.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Reflection.Emit;

namespace IronOcr.Extensions
{
    static class bpettp
    {
        public static XmlReaderSettings rwvnjp()
        {
            return new XmlReaderSettings {DtdProcessing = (DtdProcessing)bpeusp.vskuhm(0), XmlResolver = null};
        }
        public static XmlDocument rwvnjq()
        {
            return new XmlDocument { XmlResolver = null };
        }
        public static XmlElement rwvnjr(this XmlNode node, String name)
        {
            // An XmlDocument's own OwnerDocument is null, so the document itself creates the
            // element in that case.
            XmlDocument document = node.GetType() == typeof(XmlDocument) ? (XmlDocument)node : node.OwnerDocument;
            XmlElement element = document.CreateElement(name);
            node.AppendChild(((XmlNode)(element)));
            return element;
        }
        public static void rwvnjs<T>(this XmlElement element, String name, T value)
        {
            XmlAttribute attribute;
            // Reusing an existing attribute makes repeated calls overwrite its value instead of
            // adding another.
            if (element.HasAttribute(name))
                attribute = element.Attributes[name];
            else
                attribute = element.Attributes.Append(element.OwnerDocument.CreateAttribute(name));
            if (typeof(T) == typeof(String))
            {
                attribute.Value = (String)((object)value);
                return;
            }
            // Other types go through Convert.ChangeType with the invariant culture, so 1.5 is
            // written as "1.5" whatever the thread culture is.
            attribute.Value = ((String)(Convert.ChangeType(value, typeof(string), (System.IFormatProvider)(CultureInfo.InvariantCulture))));
        }
    }
}
