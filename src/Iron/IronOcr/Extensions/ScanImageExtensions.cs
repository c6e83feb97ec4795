/*
 * Exposes one shared read-only value, computed once when the type initializes.
 */
namespace IronOcr.Extensions
{
    internal abstract class ScanImageExtensions
    {
        /// <summary>
        /// Only derived classes can call this constructor.
        /// </summary>
        protected ScanImageExtensions()
        {
        }

        public static readonly ugswuu DefaultValue = new ugswuu(ugswxh.mpyxso(ugszat.ydkbow("᭰᭯᭲᭯᭰᭵᭯᭲᭯᭳᭯᭳᭷", 59854), ugszaq.ydkbom(1876)));
    }
}
