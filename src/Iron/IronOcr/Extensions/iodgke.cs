/*
 * Serializes a node and its child list irxjqi to a stream. The node also keeps an int value, a
 * linked iodgkf entry and a flag recording when an iodgkd child was reached during output. In
 * xrmycy, up to three optional headers taken from irxjqd are written first. Each child is then
 * prepared or prefixed by its kind and asked to write itself. Every iodgkd child is followed by
 * output from the linked entry. The other methods pass calls and values through to the iodgkd
 * children.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodgke : iodgik
    {
        /// <summary>
        /// Set only inside xrmycy, when an iodgkd child is reached, and read back through bqdyxu.
        /// </summary>
        private bool contentWritten;
        private int itemValue;
        private iodgkf linkedEntry;

        public iodgke(iodgkv owner, iodggj context)
            : base(owner, context)
        {
        }

        /// <summary>
        /// Calls okqjww on each iodgkd child in irxjqi and skips every other kind of child.
        /// </summary>
        protected internal void bqdyxq()
        {
            for (int i = iodiil.agynah(1); i < irxjqi.Count; i += iodiil.agynah(0))
            {
                iodgia xc = (iodgia)irxjqi[i];

                if (xc is iodgkd)
                {
                    ((iodgkd)xc).okqjww();
                }
            }
        }

        public int bqdyxr()
        {
            return itemValue;
        }

        public iodgkf bqdyxs()
        {
            return linkedEntry;
        }

        /// <summary>
        /// Passes value to each iodgkd child's okqjxf. It also stores extraValue once per such
        /// child. With no iodgkd child, itemValue keeps its previous value.
        /// </summary>
        public void bqdyxt(int value, int extraValue)
        {
            for (int i = iodiil.agynah(1); i < irxjqi.Count; i += iodiil.agynah(0))
            {
                iodgia xc = (iodgia)irxjqi[i];

                if (xc is iodgkd)
                {
                    ((iodgkd)xc).okqjxf(value);
                    bqdyxv(extraValue);
                }
            }
        }

        public bool bqdyxu()
        {
            return contentWritten;
        }

        public void bqdyxv(int value)
        {
            itemValue = value;
        }

        public void bqdyxw(iodgkf entry)
        {
            linkedEntry = entry;
        }

        public override void xrmycy(System.IO.Stream stream)
        {
            // Each of the three irxjqd values adds a header only when it is greater than
            // iodiil.agynah(1). A header is a fixed marker followed by the value encoded by
            // cqxeeu.
            if (irxjqd.wkvoan() > iodiil.agynah(1))
            {
                stream.Write(iodgiy.gbbegv, iodiil.agynah(1), iodgiy.gbbegv.Length);
                byte[] buffer = cqxeeu(irxjqd.wkvoan());
                stream.Write(buffer, iodiil.agynah(1), buffer.Length);
            }

            if (irxjqd.wkvoam() > iodiil.agynah(1))
            {
                stream.Write(iodgiy.gbbegu, iodiil.agynah(1), iodgiy.gbbegu.Length);
                byte[] buffer = cqxeeu(irxjqd.wkvoam());
                stream.Write(buffer, iodiil.agynah(1), buffer.Length);
            }

            if (irxjqd.wkvoal() > iodiil.agynah(1))
            {
                stream.Write(iodgil.irxjqe, iodiil.agynah(1), iodgil.irxjqe.Length);
                byte[] buffer = cqxeeu(irxjqd.wkvoal());
                stream.Write(buffer, iodiil.agynah(1), buffer.Length);
            }

            for (int a = iodiil.agynah(1); a < irxjqi.Count; a += iodiil.agynah(0))
            {
                iodgia xc = (iodgia)irxjqi[a];

                // iodgii children are only prepared through rjcfcn. iodgkd children get the irxjqc
                // marker first, so the marker comes before the child's own output.
                if (xc is iodgii)
                {
                    ((iodgii)xc).rjcfcn(iodiil.agynah(0) != 0);
                }
                else if (xc is iodgkd)
                {
                    stream.Write(iodgik.irxjqc, iodiil.agynah(1), iodgik.irxjqc.Length);
                    contentWritten = iodiil.agynah(0) != 0;
                }

                xc.xrmycy(stream);

                // Only iodgkd children get the linked-entry output that follows.
                if (!(xc is iodgkd))
                {
                    continue;
                }

                // linkedEntry must be set through bqdyxw before this runs, because it is read for
                // every iodgkd child.
                int entryType = linkedEntry.hmkdqr();

                // Type 0 writes the entry and then the irxjwc marker, and type 1 writes the entry
                // and then a decoded suffix. Any other type writes nothing after the child.
                switch (entryType)
                {
                    case 0:
                        linkedEntry.hmkdry(stream);
                        stream.Write(iodgkd.irxjwc, iodiil.agynah(1), iodgkd.irxjwc.Length);
                        break;
                    case 1:
                        linkedEntry.hmkdry(stream);
                        byte[] suffix = iodgfk.bdjutg(iodiio.agynar("\uE3DE", 58360));
                        stream.Write(suffix, iodiil.agynah(1), suffix.Length);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes through xrmycz only for the first iodgkd child and then stops. It returns one
        /// iodiil.agynah-based result when such a child exists and another when none does.
        /// </summary>
        public bool bqdyxx(System.IO.Stream stream)
        {
            for (int i = iodiil.agynah(1); i < irxjqi.Count; i += iodiil.agynah(0))
            {
                iodgia xc = (iodgia)irxjqi[i];

                if (xc is iodgkd)
                {
                    ((iodgkd)xc).xrmycz(stream);
                    return iodiil.agynah(0) != 0;
                }
            }

            return iodiil.agynah(1) != 0;
        }
    }
}
