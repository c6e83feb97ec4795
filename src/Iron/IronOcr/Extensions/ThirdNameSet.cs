/*
 * Holds twenty-five shared, read-only iodewc values, created together by the type initializer
 * before any field is first used; each comes from iodiio.agynar called with an empty string and a
 * number of its own.
 */
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Abstract with a protected constructor only, so nothing but a derived class can create an
    /// instance; callers read the fields through the type name.
    /// </summary>
    internal abstract class ThirdNameSet
    {
        /// <summary>
        /// Each field stays fixed once set, since readonly static fields can only be assigned
        /// during type initialization; code needing a new value must add a field rather than
        /// reassign one.
        /// </summary>
        public static readonly iodewc Name00 = new iodewc(iodiio.agynar("", 37918));

        public static readonly iodewc Name01 = new iodewc(iodiio.agynar("", 35713));

        public static readonly iodewc Name02 = new iodewc(iodiio.agynar("", 37005));

        public static readonly iodewc Name03 = new iodewc(iodiio.agynar("", 35328));

        public static readonly iodewc Name04 = new iodewc(iodiio.agynar("", 33511));

        public static readonly iodewc Name05 = new iodewc(iodiio.agynar("", 38215));

        public static readonly iodewc Name06 = new iodewc(iodiio.agynar("", 35087));

        public static readonly iodewc Name07 = new iodewc(iodiio.agynar("", 39884));

        public static readonly iodewc Name08 = new iodewc(iodiio.agynar("", 38088));

        public static readonly iodewc Name09 = new iodewc(iodiio.agynar("", 40436));

        public static readonly iodewc Name10 = new iodewc(iodiio.agynar("", 37291));

        public static readonly iodewc Name11 = new iodewc(iodiio.agynar("", 34631));

        public static readonly iodewc Name12 = new iodewc(iodiio.agynar("", 40818));

        public static readonly iodewc Name13 = new iodewc(iodiio.agynar("", 40871));

        public static readonly iodewc Name14 = new iodewc(iodiio.agynar("", 38793));

        public static readonly iodewc Name15 = new iodewc(iodiio.agynar("", 40971));

        public static readonly iodewc Name16 = new iodewc(iodiio.agynar("", 38941));

        public static readonly iodewc Name17 = new iodewc(iodiio.agynar("", 37514));

        public static readonly iodewc Name18 = new iodewc(iodiio.agynar("", 37119));

        public static readonly iodewc Name19 = new iodewc(iodiio.agynar("", 37987));

        /// <summary>
        /// Name20 to Name24 are built the same way as the fields above; only the number passed to
        /// iodiio.agynar differs.
        /// </summary>
        public static readonly iodewc Name20 = new iodewc(iodiio.agynar("", 57260));

        public static readonly iodewc Name21 = new iodewc(iodiio.agynar("", 57293));

        public static readonly iodewc Name22 = new iodewc(iodiio.agynar("", 57373));

        public static readonly iodewc Name23 = new iodewc(iodiio.agynar("", 57019));

        public static readonly iodewc Name24 = new iodewc(iodiio.agynar("", 57426));

        protected ThirdNameSet()
        {
        }
    }
}
