/*
 * Maps an iodcpg to an iodcrs wrapper chosen by its runtime subtype, and reads XML into a target
 * iodcpg. voxpjg copies the current node's value into the target when the node is named "Text" or
 * "creationDate". voxpjh gathers an element's text content.
 */
using System;
using System.Xml;
using IronOcr;

namespace IronOcr.Extensions
{
    internal class iodcqx
    {
        private readonly iodcpg target;

        /// <summary>
        /// The first matching subtype wins; an unlisted subtype or null returns null.
        /// </summary>
        public static iodcrs voxpjf(iodcpg type) {
            if (type is iodcpi) {
                return new iodcqn((iodcpi)type);
            }
            if (type is iodcpj) {
                return new iodcqo((iodcpj)type);
            }
            if (type is iodcpk) {
                return new iodcqp((iodcpk)type);
            }
            if (type is iodcpl) {
                return new iodcqz((iodcpl)type);
            }
            if (type is iodcpm) {
                return new iodcra((iodcpm)type);
            }
            return null;
        }

        public iodcqx(iodcpg target) {
            this.target = target;
        }

        public bool voxpjg(System.Xml.XmlReader reader) {
            string name = reader.Name;
            if (name == "Text") {
                this.target.oxiogt = reader.Value;
                return true;
            }
            if (name == "creationDate") {
                // Parses as a DateTimeOffset and keeps only its DateTime, so the clock time stays
                // as written and the offset is dropped. Malformed text throws FormatException.
                this.target.oxiogu = new Nullable<DateTime>(XmlConvert.ToDateTimeOffset(reader.Value).DateTime);
                return true;
            }
            // False tells the caller the node name was not handled here.
            return false;
        }

        public string voxpjh(System.Xml.XmlReader reader) {
            // Moves from an attribute back to its owning element, so a call made while positioned
            // on an attribute still works.
            reader.MoveToElement();
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (reader.IsEmptyElement) {
                    return string.Empty;
                }
                if (!reader.Read()) {
                    throw new System.InvalidOperationException("Unknown Node Type");
                }
                if (reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    return string.Empty;
                }
            }
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // Joins consecutive text, CDATA and whitespace nodes. It stops at the first other
            // node, such as a child element or end tag, and leaves the reader positioned on it.
            while (reader.NodeType == System.Xml.XmlNodeType.Text
                        || reader.NodeType == System.Xml.XmlNodeType.CDATA
                        || reader.NodeType == System.Xml.XmlNodeType.Whitespace
                        || reader.NodeType == System.Xml.XmlNodeType.SignificantWhitespace) {
                builder.Append(reader.Value);
                if (!reader.Read()) {
                    break;
                }
            }
            return builder.ToString();
        }
    }
}
