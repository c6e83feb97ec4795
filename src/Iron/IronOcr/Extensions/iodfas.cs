/*
 * Each class builds a fixed set of iodewc values once, in its static constructor. It first makes
 * Base from a string returned by iodiio.agynar. It then makes every other value from Base's text
 * followed by another string from the same call.
 */
namespace IronOcr.Extensions
{
    internal abstract class PrimaryIdentifiers
    {
        public static readonly iodewc Base;

        public static readonly iodewc First;

        public static readonly iodewc Second;

        public static readonly iodewc Third;

        public static readonly iodewc Fourth;

        protected PrimaryIdentifiers()
        {
        }

        static PrimaryIdentifiers()
        {
            Base = new iodewc(iodiio.agynar("", 60821));
            // Base must be assigned before this line and the ones after it. If it came later, Base
            // would still be null here, and ?. would leave only the suffix.
            First = new iodewc(Base?.ToString() + iodiio.agynar("", 59846));
            Second = new iodewc(Base?.ToString() + iodiio.agynar("", 59364));
            Third = new iodewc(Base?.ToString() + iodiio.agynar("", 62409));
            Fourth = new iodewc(Base?.ToString() + iodiio.agynar("", 60083));
        }
    }

    internal sealed class SecondaryIdentifiers
    {
        public static readonly iodewc Base;

        public static readonly iodewc First;

        public static readonly iodewc Second;

        /// <summary>
        /// The private constructor blocks instances, so these values are reached only through the
        /// static fields.
        /// </summary>
        private SecondaryIdentifiers()
        {
        }

        static SecondaryIdentifiers()
        {
            Base = new iodewc(iodiio.agynar("", 60779));
            // The same ordering rule applies here: First and Second take Base's text as their
            // prefix.
            First = new iodewc(Base?.ToString() + iodiio.agynar("", 57897));
            Second = new iodewc(Base?.ToString() + iodiio.agynar("", 57691));
        }
    }
}
