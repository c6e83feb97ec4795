/*
 * Passes seven names and one further string to the inherited isntqq and records the list it
 * returns in hyavqu under a single key.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodcog : iodcnz
    {
        public iodcog(iodcqg aaf) : base(aaf) { }
        public override void yowfuf()
        {
            // Prefixing "" turns a null key into an empty string. Otherwise the concatenation
            // leaves the key as it is.
            hyavqu.qryabn("" + ioddbf.ucsqxp(iodiio.agynar("", 58583), iodiil.agynah(867)), isntqq(new[]
            {
                ioddbf.ucsqxp(iodiio.agynar("", 62835), iodiil.agynah(860)), ioddbf.ucsqxp(iodiio.agynar("", 61228), iodiil.agynah(861)),
                ioddbf.ucsqxp(iodiio.agynar("", 61279), iodiil.agynah(862)), ioddbf.ucsqxp(iodiio.agynar("", 59405), iodiil.agynah(863)),
                ioddbf.ucsqxp(iodiio.agynar("", 62677), iodiil.agynah(864)), ioddbf.ucsqxp(iodiio.agynar("", 58770), iodiil.agynah(865)),
                ioddbf.ucsqxp(iodiio.agynar("", 63363), iodiil.agynah(866))
            }, ioddbf.ucsqxp(iodiio.agynar("", 63667), iodiil.agynah(868))));
        }
    }
}
