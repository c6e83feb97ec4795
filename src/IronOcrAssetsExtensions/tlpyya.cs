/*
 * Serializes a tlpywv item's ifngnq value as XML. On reading it takes the value either as element
 * text or as Base64 text from a second element name. On writing it emits both forms.
 * Deserialization reads to the end of the input, so the last matching element wins. Both methods
 * ignore arguments that are not the expected reader or writer type.
 */
using System;
using System.Xml;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyya : tlpyyi, tlpyzd
    {

        #region Properties

        private readonly tlpywv item;

        #endregion

        #region Initializers

        public tlpyya(tlpywv item)
            : base(item)
        {
            this.item = item;
        }

        #endregion

        #region Deserialization

        public void vtbssn(object input)
        {
            XmlReader reader = input as XmlReader;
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

                if (reader.Name == tlpziq.toyflg(tlqbmy.cxgscu("", 61634), tlqbmv.cxgscu(992)))
                {
                    if (reader.HasAttributes)
                    {
                        for (int index = 0; index < reader.AttributeCount; index++)
                        {
                            reader.MoveToAttribute(index);
                            // The result of ogserk is ignored, so this element's attributes are
                            // only passed to the base and never stored on the item.
                            ogserk(reader);
                        }
                    }
                }
                else if (reader.Name == tlpziq.toyflg(tlqbmy.cxgscu("", 58049), tlqbmv.cxgscu(993)))
                {
                    item.ifngnq = qkh(reader);
                }
                else if (reader.Name == tlpziq.toyflg(tlqbmy.cxgscu("", 61120), tlqbmv.cxgscu(994)))
                {
                    string text = qkh(reader);
                    // Text that qjp rejects is skipped, so Convert.FromBase64String never sees it;
                    // malformed Base64 still throws FormatException.
                    if (!tlpyxw.qjp(text))
                    {
                        item.ifngnq = Convert.FromBase64String(text);
                    }
                }
            }
        }

        #endregion

        #region Serialization

        public void vtbsso(object output)
        {
            XmlWriter target = output as XmlWriter;

            // Single-pass loop that acts as a null check on the writer.
            while (target != null)
            {
                XmlWriter writer = target;
                {
                    if (!tlpyxw.qjp(item.ifngnq))
                    {
                        writer.WriteElementString(tlpziq.toyflg(tlqbmy.cxgscu("", 59037), tlqbmv.cxgscu(995)), item.ifngnq);
                    }

                    byte[] bytes = item.ifngnq;
                    // A null or zero-length array writes no Base64 element; for example, the three
                    // bytes 1, 2, 3 would be written as "AQID".
                    if (bytes != null && bytes.Length != 0)
                    {
                        writer.WriteElementString(tlpziq.toyflg(tlqbmy.cxgscu("", 59018), tlqbmv.cxgscu(620)), Convert.ToBase64String(bytes));
                    }

                }
                break;
            }
        }

        #endregion

    }
}
