/*
 * Chooses a reader object for a value by its runtime type, and reads XML for that value.
 * ReadAttribute stores the two recognised attributes on the wrapped value. ReadElementText joins
 * consecutive text nodes into one string. ReadElementText can follow ReadAttribute because it
 * first moves back to the owning element.
 */
using System;
using System.Text;
using System.Xml;

namespace IronOcr.Assets.Extensions
{
	internal class XmlValueReader
	{
		/// <summary>
		/// Type checks run in order and the first match wins; a null value or an unmatched type
		/// returns null.
		/// </summary>
		public static tlpyzd Create(tlpywr value)
		{
			tlpywt tlpywt = value as tlpywt;
			if (tlpywt != null)
			{
				return new tlpyxy(tlpywt);
			}
			tlpywu tlpywu = value as tlpywu;
			if (tlpywu != null)
			{
				return new tlpyxz(tlpywu);
			}
			tlpywv tlpywv = value as tlpywv;
			if (tlpywv != null)
			{
				return new tlpyya(tlpywv);
			}
			if (value is tlpyww)
			{
				return new tlpyyk((tlpyww)value);
			}
			if (value is tlpywx)
			{
				return new tlpyyl((tlpywx)value);
			}
			return null;
		}

		private readonly tlpywr target;

		public XmlValueReader(tlpywr value)
		{
			this.target = value;
		}

		public bool ReadAttribute(XmlReader reader)
		{
			string name = reader.Name;
			string text = name;
			if (text != null)
			{
				// Any other attribute name returns false and is left for the caller to handle.
				if (text == tlpziq.toyflg(tlqbmy.cxgscu("", 61372), tlqbmv.cxgscu(1097)))
				{
					this.target.llceok = reader.Value;
					return true;
				}
				if (text == tlpziq.toyflg(tlqbmy.cxgscu("", 62761), tlqbmv.cxgscu(1098)))
				{
					// XmlConvert throws FormatException on malformed input; .DateTime keeps the
					// clock time and drops the offset.
					this.target.llceol = XmlConvert.ToDateTimeOffset(reader.Value).DateTime;
					return true;
				}
			}
			return false;
		}

		public string ReadElementText(XmlReader reader)
		{
			reader.MoveToElement();
			if (reader.NodeType == XmlNodeType.Element)
			{
				if (reader.IsEmptyElement)
				{
					return string.Empty;
				}
				// The element has a start tag, so running out of input here means the document is
				// incomplete.
				if (!reader.Read())
				{
					throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 57410), tlqbmv.cxgscu(1099)));
				}
				if (reader.NodeType == XmlNodeType.EndElement)
				{
					return string.Empty;
				}
			}
			StringBuilder stringBuilder = new StringBuilder();
			// Stops at the first non-text node and leaves the reader there, so "a<![CDATA[b]]>c"
			// yields "abc".
			while (IsTextNode(reader.NodeType))
			{
				stringBuilder.Append(reader.Value);
				if (!reader.Read())
				{
					break;
				}
			}
			return stringBuilder.ToString();
		}

		private static bool IsTextNode(XmlNodeType nodeType)
		{
			return nodeType == XmlNodeType.Text
				|| nodeType == XmlNodeType.CDATA
				|| nodeType == XmlNodeType.Whitespace
				|| nodeType == XmlNodeType.SignificantWhitespace;
		}
	}
}
