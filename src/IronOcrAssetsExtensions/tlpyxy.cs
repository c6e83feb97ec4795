/*
 * Reads and writes the two fields of a tlpywt item as XML. Deserialization scans elements for two
 * decoded names, taking an attribute value from one element and the text content of the other.
 * Serialization writes back whichever fields qjp does not reject. Both methods do nothing when
 * handed something other than an XmlReader or XmlWriter.
 */
using System.Xml;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyxy : tlpyyi, tlpyzd
    {

        #region Properties

        private readonly tlpywt item;

        #endregion

        #region Initializers

        public tlpyxy(tlpywt item)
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

            // Reading continues to the end of the input, so a later element with the same name
            // overwrites a value taken earlier.
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                if (reader.Name == tlpziq.toyflg(tlqbmy.cxgscu("", 60629), tlqbmv.cxgscu(982)))
                {
                    if (reader.HasAttributes)
                    {
                        for (int index = 0; index < reader.AttributeCount; index++)
                        {
                            reader.MoveToAttribute(index);
                            // Only attributes for which the base ogserk returns false are matched
                            // by name here; the rest are left alone.
                            if (!ogserk(reader))
                            {
                                string name = reader.Name;
                                if (name != null)
                                {
                                    if (name == tlpziq.toyflg(tlqbmy.cxgscu("", 62403), tlqbmv.cxgscu(983)))
                                    {
                                        item.xmgvgj = reader.Value;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (reader.Name == tlpziq.toyflg(tlqbmy.cxgscu("", 62188), tlqbmv.cxgscu(984)))
                {
                    item.xmgvgk = qkh(reader);
                }
            }
        }

        #endregion

        #region Serialization

        public void vtbsso(object output)
        {
            XmlWriter target = output as XmlWriter;

            // The break makes the body run at most once, so this loop acts as a null check on the
            // writer.
            while (target != null)
            {
                XmlWriter writer = target;
                {
                    if (!tlpyxw.qjp(item.xmgvgj))
                    {
                        // The attribute has to be written before the element below, because
                        // XmlWriter only accepts attributes while the current start tag is still
                        // open.
                        writer.WriteAttributeString(tlpziq.toyflg(tlqbmy.cxgscu("", 59903), tlqbmv.cxgscu(985)), item.xmgvgj);
                    }

                    if (!tlpyxw.qjp(item.xmgvgk))
                    {
                        writer.WriteElementString(tlpziq.toyflg(tlqbmy.cxgscu("", 63338), tlqbmv.cxgscu(986)), item.xmgvgk);
                    }

                }
                break;
            }
        }

        #endregion

    }
}
