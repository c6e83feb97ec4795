/*
 * Exposes one shared default configuration value whose text is two runtime-resolved strings joined
 * as a path.
 */
namespace IronOcr.Extensions
{
    internal abstract class SharedDefaults
    {
        protected SharedDefaults()
        {
        }

        /// <summary>
        /// Built once at type initialization, from a decoded segment and string-table entry 2103.
        /// </summary>
        public static readonly ConfigValue DefaultValue = new ConfigValue(PathHelper.Combine(StringDecoder.Decode("\u0B31ମଳମ\u0B31\u0B34ମଳମଲମଲଶ", 60671), StringTable.Get(2103)));
    }
}
