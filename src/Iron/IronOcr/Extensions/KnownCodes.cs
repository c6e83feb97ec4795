/*
 * Keeps six shared iodewc instances, each built once from a three-digit string and read through a
 * static field.
 */
namespace IronOcr.Extensions
{
    internal abstract class KnownCodes
    {
        public static readonly iodewc Code614 = new iodewc("614");
        public static readonly iodewc Code618 = new iodewc("618");
        public static readonly iodewc Code619 = new iodewc("619");
        public static readonly iodewc Code623 = new iodewc("623");
        public static readonly iodewc Code624 = new iodewc("624");
        public static readonly iodewc Code625 = new iodewc("625");

        /// <summary>
        /// Protected, so only subclasses can construct it.
        /// </summary>
        protected KnownCodes()
        {
        }
    }
}
