/*
 * Maps a tlpywu item to and from XML attributes. Deserialization looks only at elements with one
 * decoded name and copies up to three recognised attributes into the item's two fields.
 * Serialization writes each field that qjp does not reject as an attribute on the writer's current
 * element. Arguments that are not an XmlReader or an XmlWriter are ignored.
 */
using System.Xml;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyxz : tlpyyi, tlpyzd
    {

        #region Properties

        private readonly tlpywu item;

        #endregion

        #region Initializers

        public tlpyxz(tlpywu item)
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

                // Elements with any other name are skipped, but reading goes on to the end of the
                // input, so the attributes of the last matching element win.
                if (reader.Name != tlpziq.toyflg(tlqbmy.cxgscu("", 57881), tlqbmv.cxgscu(987)))
                {
                    continue;
                }

                if (reader.HasAttributes)
                {
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        // When ogserk returns true, the attribute is skipped and not matched by
                        // name.
                        if (!ogserk(reader))
                        {
                            string name = reader.Name;
                            if (name != null)
                            {
                                if (name == tlpziq.toyflg(tlqbmy.cxgscu("", 62918), tlqbmv.cxgscu(988)))
                                {
                                    item.qecdby = reader.Value;
                                }
                                else if (name == tlpziq.toyflg(tlqbmy.cxgscu("", 62470), tlqbmv.cxgscu(989)))
                                {
                                    // Two different attribute names both feed qecdbz, so if both
                                    // appear, the one later in attribute order is kept.
                                    item.qecdbz = reader.Value;
                                }
                                else if (name == tlpziq.toyflg(tlqbmy.cxgscu("", 57882), tlqbmv.cxgscu(990)))
                                {
                                    item.qecdbz = reader.Value;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Serialization

        public void vtbsso(object output)
        {
            XmlWriter target = output as XmlWriter;

            // The break makes this loop run at most once, and a null writer writes nothing.
            while (target != null)
            {
                XmlWriter writer = target;
                {
                    if (!tlpyxw.qjp(item.qecdby))
                    {
                        // Only attributes are written here, so the caller must already have a
                        // start element open on the writer, or XmlWriter throws.
                        writer.WriteAttributeString(tlpziq.toyflg(tlqbmy.cxgscu("", 59430), tlqbmv.cxgscu(991)), item.qecdby);
                    }
                    if (!tlpyxw.qjp(item.qecdbz))
                    {
                        writer.WriteAttributeString(tlpziq.toyflg(tlqbmy.cxgscu("", 62932), tlqbmv.cxgscu(211)), item.qecdbz);
                    }
                }
                break;
            }
        }

        #endregion

    }
}
