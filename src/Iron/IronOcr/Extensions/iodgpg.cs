/*
 * Fills an iodgok map with fixed entries, the given text, the source's ecofpd value, a nested
 * single-entry map, and a prefixed name, each stored through rrvgvv.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodgpg : iodgok
    {
        internal iodgpg(string name, iodgor source, string text)
        {
            rrvgvv(iodgph.sgolff, new iodgph(iodiio.agynar("", 61071)));
            rrvgvv(new iodgph(iodiio.agynar("", 58173)), new iodgqs(text));
            rrvgvv(iodgph.sgolbs, new iodgph(iodiio.agynar("", 60949)));
            iodgok inner = new iodgok();
            rrvgvv(iodgph.sgokoj, source.ecofpd);
            inner.rrvgvv(new iodgph(iodiio.agynar("", 57458)), new iodgqs(iodiio.agynar("", 60487)));
            rrvgvv(new iodgph(iodiio.agynar("", 60207)), inner);
            // The stored string is a fixed prefix followed directly by name.
            rrvgvv(iodgph.sgokwp, new iodgqs(iodiio.agynar("", 61295) + name));
        }
    }
}
