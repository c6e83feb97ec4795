/*
 * Maps an iodcpl to and from XML: xpeoci copies History attributes and Details text from a reader
 * onto the wrapped object, and xpeocj writes the set values back as attributes plus a Details
 * element. Both methods do nothing when given an object of another type.
 */
#pragma warning disable 1591

using System.Xml;

namespace IronOcr.Extensions
{
    ///<exclude/>
    internal sealed class iodcqz : iodcqx, iodcrs
    {
        readonly iodcpl target;
        public iodcqz(iodcpl item)
            : base(item)
        {
            target = item;
        }
        /// <summary>
        /// Reads to the end of the stream, so with repeated History or Details elements the last
        /// values win; attributes with other names are ignored.
        /// </summary>
        public void xpeoci(object source)
        {
            XmlReader reader = source as XmlReader;
            if (reader == null)
                return;
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                    continue;
                if (reader.Name == "History")
                {
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        // Attributes for which voxpjg returns true are skipped before their name
                        // is checked.
                        if (voxpjg(reader))
                            continue;
                        var name = reader.Name;
                        // XmlConvert throws FormatException on a malformed value, leaving fields
                        // already assigned in place.
                        if (name == "index")
                            target.lwghgi = XmlConvert.ToInt32(reader.Value);
                        else if (name == "offset")
                            target.lwghgj = XmlConvert.ToInt32(reader.Value);
                        else if (name == "type")
                            target.lwghgk = XmlConvert.ToInt32(reader.Value);
                        else if (name == "state")
                            target.lwghgm = XmlConvert.ToTimeSpan(reader.Value);
                    }
                }
                else if (reader.Name == "Details")
                {
                    target.lwghgn = voxpjh(reader);
                }
            }
        }

        /// <summary>
        /// Attributes come before the Details element because an XmlWriter accepts attributes only
        /// ahead of content; the caller must have opened the enclosing element.
        /// </summary>
        public void xpeocj(object destination)
        {
            XmlWriter writer = destination as XmlWriter;
            if (writer == null)
                return;

            if (target.lwghgi.HasValue)
                writer.WriteAttributeString("index", XmlConvert.ToString(target.lwghgi.Value));

            if (target.lwghgj.HasValue)
                writer.WriteAttributeString("offset", XmlConvert.ToString(target.lwghgj.Value));

            if (target.lwghgk.HasValue)
                writer.WriteAttributeString("type", XmlConvert.ToString(target.lwghgk.Value));

            if (target.lwghgm.HasValue)
                writer.WriteAttributeString("state", XmlConvert.ToString(target.lwghgm.Value));

            if (!iodcql.csihft(target.lwghgn))
                writer.WriteElementString("Details", target.lwghgn);
        }
    }
}

#pragma warning restore 1591
