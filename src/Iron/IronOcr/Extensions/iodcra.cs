/*
 * Maps an iodcpm to and from XML the same way: xpeoci copies a flag and a fault code from
 * attributes of a matching element and text from Explanation onto the wrapped object, and xpeocj
 * writes them back. Unset values are left out on output.
 */
#pragma warning disable 1591

using System.Xml;

namespace IronOcr.Extensions
{
    ///<exclude/>
    internal sealed class iodcra : iodcqx, iodcrs
    {
        readonly iodcpm target;
        public iodcra(iodcpm item)
            : base(item)
        {
            target = item;
        }
        public void xpeoci(object source)
        {
            XmlReader reader = source as XmlReader;
            if (reader == null)
                return;
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                    continue;
                if (reader.Name == "http://schemas.xmlsoap.org/soap/encoding/:Struct")
                {
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        if (voxpjg(reader))
                            continue;
                        var name = reader.Name;
                        // DisableOcr and OcrDisabled both set fiqcvq, so whichever appears later
                        // on the element wins; xpeocj writes it back only as DisableOcr.
                        if (name == "DisableOcr")
                            target.fiqcvq = XmlConvert.ToBoolean(reader.Value);
                        else if (name == "OcrDisabled")
                            target.fiqcvq = XmlConvert.ToBoolean(reader.Value);
                        else if (name == "faultcode")
                            target.fiqcvo = reader.Value;
                    }
                }
                else if (reader.Name == "Explanation")
                {
                    target.fiqcvp = voxpjh(reader);
                }
            }
        }

        public void xpeocj(object destination)
        {
            XmlWriter writer = destination as XmlWriter;
            if (writer == null)
                return;

            // faultcode is written only when iodcql.csihft returns false for it, the same check
            // used for Explanation below.
            if (!iodcql.csihft(target.fiqcvo))
                writer.WriteAttributeString("faultcode", target.fiqcvo);

            if (target.fiqcvq.HasValue)
                writer.WriteAttributeString("DisableOcr", XmlConvert.ToString(target.fiqcvq.Value));

            if (!iodcql.csihft(target.fiqcvp))
                writer.WriteElementString("Explanation", target.fiqcvp);
        }
    }
}

#pragma warning restore 1591
