/*
 * Maps a target object's nullable integer, time-span and text values to and from XML. Reading
 * walks every element of an XmlReader, parsing FieldMask attributes with XmlConvert and taking a
 * Stub element's value through qkh. Writing adds the present values as attributes to the caller's
 * open element, then a Stub child. Both methods return without action when the argument is not the
 * expected reader or writer.
 */
using System;
using System.Xml;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyyk : tlpyyi, tlpyzd
    {
        /// <summary>
        /// The same instance is handed to the base constructor; reads store into it and writes read
        /// from it.
        /// </summary>
        private readonly tlpyww target;
        public tlpyyk(tlpyww source) : base(source)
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
            // Reads to the end of the input, so matching elements at any depth after the current
            // position are handled, not only direct children.
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (reader.Name == "FieldMask")
                {
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        // Attributes for which ogserk returns true are skipped before their names
                        // are compared.
                        if (ogserk(reader))
                        {
                            continue;
                        }
                        string attributeName = reader.Name;
                        if (attributeName == "paths")
                        {
                            // For paths="42", XmlConvert.ToInt32 yields 42; text that is not an
                            // integer in Int32 range throws rather than being ignored.
                            target.wxwcyw = new Nullable < int >(XmlConvert.ToInt32(reader.Value));
                        }
                        else if (attributeName == "foo")
                        {
                            target.wxwcyx = new Nullable < int >(XmlConvert.ToInt32(reader.Value));
                        }
                        else if (attributeName == "bar")
                        {
                            target.wxwcyy = new Nullable < int >(XmlConvert.ToInt32(reader.Value));
                        }
                        else if (attributeName == "baz")
                        {
                            target.wxwcyw = new Nullable < TimeSpan >(XmlConvert.ToTimeSpan(reader.Value));
                        }
                    }
                }
                else if (reader.Name == "Stub")
                {
                    target.wxwcyw = qkh(reader);
                }
            }
        }
        /// <summary>
        /// Writes only attributes and a child element, so the caller must have started an element
        /// and not yet written its content.
        /// </summary>
        public void vtbsso(object writerObject)
        {
            XmlWriter writer = writerObject as XmlWriter;
            if (writer == null)
            {
                return;
            }
            Nullable < int > nullable = target.wxwcyw;
            if (nullable.HasValue)
            {
                writer.WriteAttributeString("paths", XmlConvert.ToString(nullable.Value));
            }
            nullable = target.wxwcyx;
            if (nullable.HasValue)
            {
                writer.WriteAttributeString("foo", XmlConvert.ToString(nullable.Value));
            }
            nullable = target.wxwcyy;
            if (nullable.HasValue)
            {
                writer.WriteAttributeString("bar", XmlConvert.ToString(nullable.Value));
            }
            Nullable < TimeSpan > nullable2 = target.wxwcyw;
            if (nullable2.HasValue)
            {
                writer.WriteAttributeString("baz", XmlConvert.ToString(nullable2.Value));
            }
            // Comes after the attributes because XmlWriter accepts attributes only before element
            // content; the Stub element is written only when qjp returns false for the value.
            if (!tlpyxw.qjp(target.wxwcyw))
            {
                writer.WriteElementString("Stub", target.wxwcyw);
            }
        }
    }
}
