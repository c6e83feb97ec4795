/*
 * Holds ten shared, read-only iodewc values, each created once by passing the result of
 * iodiio.agynar, called with an empty string and its own number, to the iodewc constructor.
 */
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Abstract with only a protected constructor, so the fields are read through the type name,
    /// not an instance.
    /// </summary>
    internal abstract class FirstNameSet
    {
        public static readonly iodewc Name0 = new iodewc(iodiio.agynar("", 42772));

        public static readonly iodewc Name1 = new iodewc(iodiio.agynar("", 34374));

        public static readonly iodewc Name2 = new iodewc(iodiio.agynar("", 41791));

        public static readonly iodewc Name3 = new iodewc(iodiio.agynar("", 39927));

        public static readonly iodewc Name4 = new iodewc(iodiio.agynar("", 41525));

        public static readonly iodewc Name5 = new iodewc(iodiio.agynar("", 42178));

        public static readonly iodewc Name6 = new iodewc(iodiio.agynar("", 46509));

        public static readonly iodewc Name7 = new iodewc(iodiio.agynar("", 45130));

        public static readonly iodewc Name8 = new iodewc(iodiio.agynar("", 44281));

        public static readonly iodewc Name9 = new iodewc(iodiio.agynar("", 42761));

        protected FirstNameSet()
        {
        }
    }
}
