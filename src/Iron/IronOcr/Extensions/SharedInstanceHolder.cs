/*
 * Holds one shared iodewc object that every caller reaches through the static Instance field.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal sealed class SharedInstanceHolder
    {
        public SharedInstanceHolder()
        {
        }

        /// <summary>
        /// The initializer runs once per type, and readonly keeps this reference fixed afterward.
        /// </summary>
        public static readonly iodewc Instance = new iodewc(iodiio.agynar("", 60950));
    }
}
