/*
 * Builds one base iodewc, then four more from BaseName joined by + to another iodiio.agynar
 * result.
 */
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    internal abstract class PrefixedNameSet
    {
        /// <summary>
        /// Must stay above the four fields below: static initializers run in declaration order, so
        /// they would otherwise read it unassigned.
        /// </summary>
        public static readonly iodewc BaseName = new iodewc(iodiio.agynar("", 63331));
            
        public static readonly iodewc PrefixedName1 = new iodewc(BaseName + iodiio.agynar("", 60958));

        public static readonly iodewc PrefixedName2 = new iodewc(BaseName + iodiio.agynar("", 57418));

        public static readonly iodewc PrefixedName3 = new iodewc(BaseName + iodiio.agynar("", 60708));

        public static readonly iodewc PrefixedName4 = new iodewc(BaseName + iodiio.agynar("", 61669));

        protected PrefixedNameSet()
        {
        }
    }
}
