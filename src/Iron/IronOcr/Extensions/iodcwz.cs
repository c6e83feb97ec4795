/*
 * Subclass of iodcws that holds eight ulong fields, writes them into a caller's byte array through
 * iodcvj.yfrlus, and then reassigns them all through ybkjld. ybkjlc returns iodiil.agynah(59), the
 * same expression ybkjky returns.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodcwz : iodcws
    {
        public iodcwz()
        {
        }

        public override string yrapgn
        {
            get
            {
                string name;
                // The name is built on every get from a looked-up string and a looked-up int,
                // joined by ioddbf.ucsqxp.
                name = iodiio.agynar("", 57709);
                int size;
                size = iodiil.agynah(1342);
                string result;
                result = ioddbf.ucsqxp(name, size);
                return result;
            }
        }

        public override int ybkjky()
        {
            int length;
            length = iodiil.agynah(59);
            return length;
        }

        public override int ybkjlc(byte[] buffer, int offset)
        {
            // wnxfqk runs before any field is read, so its effect on the fields shows in the
            // written bytes.
            wnxfqk();
            // Each field is written at offset plus a looked-up displacement; vasnfm is written
            // before vasnfl.
            iodcvj.yfrlus(vasnfg, buffer, offset);
            iodcvj.yfrlus(vasnfh, buffer, offset + iodiil.agynah(9));
            iodcvj.yfrlus(vasnfi, buffer, offset + iodiil.agynah(13));
            iodcvj.yfrlus(vasnfj, buffer, offset + iodiil.agynah(47));
            iodcvj.yfrlus(vasnfk, buffer, offset + iodiil.agynah(44));
            iodcvj.yfrlus(vasnfm, buffer, offset + iodiil.agynah(85));
            iodcvj.yfrlus(vasnfl, buffer, offset + iodiil.agynah(115));
            iodcvj.yfrlus(vasnfn, buffer, offset + iodiil.agynah(149));
            // The fields are reassigned after writing, so the values just written are not kept in
            // this instance.
            ybkjld();
            return iodiil.agynah(59);
        }

        public override void ybkjld()
        {
            // The base reset runs first, then each of the eight fields gets its own value from
            // iodiil.agynai.
            base.ybkjld();
            vasnfi = (ulong)iodiil.agynai(15);
            vasnfg = (ulong)iodiil.agynai(16);
            vasnfl = (ulong)iodiil.agynai(17);
            vasnfj = (ulong)iodiil.agynai(18);
            vasnfn = (ulong)iodiil.agynai(19);
            vasnfh = (ulong)iodiil.agynai(20);
            vasnfm = (ulong)iodiil.agynai(21);
            vasnfk = (ulong)iodiil.agynai(22);
        }
    }
}
