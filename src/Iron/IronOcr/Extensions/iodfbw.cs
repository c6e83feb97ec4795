/*
 * Holds a fixed set of iodewc values that are built once, when the type is first used. The static
 * constructor first creates one root value from an agynar result. It then builds 31 more by
 * appending another agynar result to the root's string form and wrapping the combined text in a
 * new iodewc, so all of them share the root's text as a prefix. The last two fields reuse values
 * already held by iodexu instead of building new ones. Nothing here changes after initialization,
 * so callers only read the fields.
 */
namespace IronOcr.Extensions {
    internal abstract class iodfbw {

        /// <summary>
        /// Root value. Every field from swpnjd through swpnkh is built from its ToString() text, so
        /// changing its content changes the prefix of all of them.
        /// </summary>
        public static readonly iodewc swpnjc;

        public static readonly iodewc swpnjd;

        public static readonly iodewc swpnje;

        public static readonly iodewc swpnjf;

        public static readonly iodewc swpnjg;

        public static readonly iodewc swpnjh;

        public static readonly iodewc swpnji;

        public static readonly iodewc swpnjj;

        public static readonly iodewc swpnjk;

        public static readonly iodewc swpnjl;

        public static readonly iodewc swpnjm;

        public static readonly iodewc swpnjn;

        public static readonly iodewc swpnjo;

        public static readonly iodewc swpnjp;

        public static readonly iodewc swpnjq;

        public static readonly iodewc swpnjr;

        public static readonly iodewc swpnjs;

        public static readonly iodewc swpnjt;

        public static readonly iodewc swpnju;

        public static readonly iodewc swpnjv;

        public static readonly iodewc swpnjw;

        public static readonly iodewc swpnjx;

        public static readonly iodewc swpnjy;

        public static readonly iodewc swpnjz;

        public static readonly iodewc swpnka;

        public static readonly iodewc swpnkb;

        public static readonly iodewc swpnkc;

        public static readonly iodewc swpnkd;

        public static readonly iodewc swpnke;

        public static readonly iodewc swpnkf;

        public static readonly iodewc swpnkg;

        public static readonly iodewc swpnkh;

        public static readonly iodewc swpnki;

        public static readonly iodewc swpnkj;

        /// <summary>
        /// This constructor is protected and empty, so the abstract class cannot be created
        /// directly and derived classes inherit no instance setup from it.
        /// </summary>
        protected iodfbw() {
        }

        /// <summary>
        /// Runs once, before the first access to any field, so each readonly field is assigned
        /// exactly once here.
        /// </summary>
        static iodfbw() {
            swpnjc = new iodewc(iodiio.agynar("", 60837));
            // This line must stay after the swpnjc assignment. If it ran first, swpnjc would still
            // be null, the ?. would yield null, and string concatenation would treat that as
            // empty. The field would then hold only the suffix, and no error would be raised. The
            // same holds for every line down to swpnkh.
            swpnjd = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60133));
            swpnje = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 58044));
            swpnjf = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60143));
            swpnjg = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 59763));
            swpnjh = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 61534));
            swpnji = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60692));
            swpnjj = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60862));
            swpnjk = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 57375));
            swpnjl = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 57386));
            swpnjm = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63481));
            swpnjn = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63728));
            swpnjo = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63450));
            swpnjp = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63467));
            swpnjq = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63422));
            swpnjr = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 57805));
            swpnjs = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60867));
            swpnjt = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60769));
            swpnju = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 59124));
            swpnjv = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60613));
            swpnjw = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60211));
            swpnjx = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63510));
            swpnjy = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63603));
            swpnjz = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 61719));
            swpnka = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 61497));
            swpnkb = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 60654));
            swpnkc = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 62844));
            swpnkd = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 57616));
            swpnke = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 62533));
            swpnkf = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 57778));
            swpnkg = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 63551));
            swpnkh = new iodewc(swpnjc?.ToString() + iodiio.agynar("", 62418));
            // These two take the values held by iodexu.qggksh and iodexu.qggksn instead of
            // building from swpnjc. Reading them first runs iodexu's static initialization if it
            // has not already run.
            swpnki = iodexu.qggksh;
            swpnkj = iodexu.qggksn;
        }
    }
}
