/*
 * Holds integer constants in two abstract classes: a set of mode values, and a zero value named
 * None.
 */
namespace IronOcr.Extensions
{
    internal abstract class ModeConstants
    {
        public const int Mode1 = 1;
        public const int Mode2 = 2;
        public const int Mode5 = 5;
        public const int Mode6 = 6;
        public const int Mode7 = 7;
        public const int Mode8 = 8;

        /// <summary>
        /// Being abstract with a protected constructor, only a derived class can create an
        /// instance.
        /// </summary>
        protected ModeConstants()
        { }
    }
}

namespace IronOcr.Extensions
{
    internal abstract class DefaultConstants
    {
        public const int None = 0;

        protected DefaultConstants()
        { }
    }
}
