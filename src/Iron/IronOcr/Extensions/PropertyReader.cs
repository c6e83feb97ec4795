/*
 * Reads values from an XmlReader into the object held by the reader. TryReadValue matches the
 * current node's name against two names and stores either the raw value or a parsed date in that
 * object, while ReadElementText gathers an element's text from consecutive nodes. Create maps a
 * source to a wrapper chosen by its runtime type.
 */
using System;
using System.Linq;
using System.Text;

namespace IronOcr.Extensions
{
    class PropertyReader
    {
        /// <summary>
        /// Set once by the constructor; TryReadValue writes into it.
        /// </summary>
        readonly bpesdh target;

        public static bpesft Create(bpesdh source)
        {
            // The first matching type wins, so order matters if these types are related; any other
            // source yields null.
            if (source is bpesdj) { return new bpeseo((bpesdj)source); }
            if (source is bpesdk) { return new bpesep((bpesdk)source); }
            if (source is bpesdl) { return new bpeseq((bpesdl)source); }
            if (source is bpesdm) { return new bpesfa((bpesdm)source); }
            if (source is bpesdn) { return new bpesfb((bpesdn)source); }
            return null;
        }

        public PropertyReader(bpesdh source) { target = source; }

        public bool TryReadValue(System.Xml.XmlReader reader)
        {
            System.String name;
            name = reader.Name;
            if (name == bpespg.pyapmn(bpeuss.vskuhw("", 57692), bpeusp.vskuhm(1125)))
            {
                target.xcwdmq = reader.Value;
                return bpeusp.vskuhm(0) != 0;
            }
            if (name == bpespg.pyapmn(bpeuss.vskuhw("", 59851), bpeusp.vskuhm(1126)))
            {
                // XmlConvert throws FormatException on malformed text, and taking DateTime keeps
                // the clock time but drops the offset.
                target.xcwdmr = new System.Nullable<System.DateTime>(System.Xml.XmlConvert.ToDateTimeOffset(reader.Value).DateTime);
                return bpeusp.vskuhm(0) != 0;
            }
            // Any other name leaves target unchanged.
            return bpeusp.vskuhm(2) != 0;
        }

        public String ReadElementText(System.Xml.XmlReader reader)
        {
            // Moves from an attribute back to its element so the NodeType checks see the element.
            reader.MoveToElement();
            if ((int)reader.NodeType == bpeusp.vskuhm(0))
            {
                if (reader.IsEmptyElement)
                {
                    return string.Empty;
                }
                // An element that is not empty must have a following node, so running out of input
                // here throws.
                if (!reader.Read())
                {
                    throw new System.InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 62750), bpeusp.vskuhm(1127)));
                }
                if ((int)reader.NodeType == bpeusp.vskuhm(93))
                {
                    return string.Empty;
                }
            }
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            // Joins the values of consecutive nodes whose types pass these four checks, stopping
            // at the first other node or at end of input.
            while ((int)reader.NodeType == bpeusp.vskuhm(4)
                || (int)reader.NodeType == bpeusp.vskuhm(5)
                || (int)reader.NodeType == bpeusp.vskuhm(105)
                || (int)reader.NodeType == bpeusp.vskuhm(49))
            {
                text.Append(reader.Value);
                if (!reader.Read())
                {
                    break;
                }
            }
            return text.ToString();
        }
    }
}
