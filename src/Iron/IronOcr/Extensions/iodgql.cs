/*
 * Builds a keyed set of entries through rrvgvv: the constructor passes one iodgph key to the base
 * and records the two given iodgph values under fixed keys, and each write-only property wraps its
 * value and records it under its own iodgph key.
 */
namespace IronOcr.Extensions
{
    internal class iodgql : iodgok
    {
        public iodgql(iodgph firstType, iodgph secondType)
            : base(iodgph.sgolce)
        {
            this.rrvgvv(iodgph.sgokrg, firstType);
            this.rrvgvv(iodgph.sgoldg, secondType);
        }
        public int[] tmwght
        {
            set
            {
                // The int array is copied element by element into an iodgnr, starting at the index
                // from iodiil.agynah(1) and stepping by iodiil.agynah(0); the list is recorded
                // only after the loop ends.
                iodgnr items = new iodgnr();
                int index = iodiil.agynah(1);
                while (index < value.Length)
                {
                    items.mbmhea(new iodgpk(value[index]));
                    index += iodiil.agynah(0);
                }
                this.rrvgvv(iodgph.sgokmd, items);
            }
        }
        public byte[] tmwghu
        {
            set
            {
                this.rrvgvv(iodgph.sgokmr, new iodgqs(value));
            }
        }
        public string tmwghv
        {
            set
            {
                // Each string property wraps its text in iodgqs with a second argument from
                // iodiio.agynar, whose number differs per property.
                this.rrvgvv(iodgph.sgokns, new iodgqs(value, iodiio.agynar("", 58663)));
            }
        }
        public byte[] tmwghw
        {
            set
            {
                // The wrapped bytes pass through ymecxn, with a flag from comparing
                // iodiil.agynah(0) against zero, before being recorded.
                this.rrvgvv(iodgph.sgoknu, new iodgqs(value).ymecxn(iodiil.agynah(0) != 0));
            }
        }
        public iodgoh tmwghx
        {
            set
            {
                // Unlike the other properties, the iodgoh value is recorded as given, without
                // wrapping.
                this.rrvgvv(iodgph.sgokvw, value);
            }
        }
        public string tmwghy
        {
            set
            {
                this.rrvgvv(iodgph.sgokvs, new iodgqs(value, iodiio.agynar("", 60129)));
            }
        }
        public string Name
        {
            set
            {
                this.rrvgvv(iodgph.sgokwv, new iodgqs(value, iodiio.agynar("", 62073)));
            }
        }

        public string tmwghz
        {
            set
            {
                this.rrvgvv(iodgph.sgolan, new iodgqs(value, iodiio.agynar("", 60647)));
            }
        }
    }
}
