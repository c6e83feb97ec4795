/*
 * Thin helpers over System.Xml. Two factories return reader settings and documents with
 * XmlResolver set to null, so neither resolves external resources. AppendElement creates a child
 * in the right owning document and appends it. SetAttribute writes a value of any type as
 * attribute text.
 */
using System;
using System.Globalization;
using System.Xml;

namespace IronOcr.Extensions
{
    internal static class XmlHelpers
    {
        public static XmlReaderSettings CreateReaderSettings()
        {
            return new XmlReaderSettings() { XmlResolver = null };
        }

        public static XmlDocument CreateDocument()
        {
            return new XmlDocument() { XmlResolver = null };
        }

        public static XmlElement AppendElement(XmlNode parent, string name)
        {
            XmlDocument document;
            // This is an exact type test: a document parent creates its own element, and any other
            // node goes through its OwnerDocument so the new element belongs to the same document.
            if (parent.GetType() == typeof(XmlDocument))
                document = (XmlDocument)parent;
            else
                document = parent.OwnerDocument;

            XmlElement element = document.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        public static void SetAttribute<T>(XmlElement element, string name, T value)
        {
            XmlAttribute attribute;
            // An existing attribute with that name is reused, so the element never ends up with a
            // duplicate attribute.
            if (element.HasAttribute(name))
                attribute = element.Attributes[name];
            else
                attribute = element.Attributes.Append(element.OwnerDocument.CreateAttribute(name));

            // Strings are assigned as they are. Other values go through Convert.ChangeType with
            // the invariant culture, so the double 1.5 becomes "1.5" whatever the current culture
            // is.
            if (typeof(T) == typeof(string))
            {
                attribute.Value = (string)(object)value;
                return;
            }
            attribute.Value = (string)Convert.ChangeType(value, typeof(string), CultureInfo.InvariantCulture);
        }
    }
}
