/*
 * Holds paired name-to-kind and kind-to-name dictionaries and resolves a kind value through an
 * outside static call.
 */
namespace IronOcr.Extensions
{
    using System.Collections;
    
    internal sealed class KindNameMap
    {
        private static readonly IDictionary namesToKinds = bpeshs.ycvosp();

        private static readonly IDictionary kindsToNames = bpeshs.ycvosp();

        private KindNameMap()
        {
        }

        /// <summary>
        /// Adds the pair to both dictionaries; Add throws on a duplicate name or kind.
        /// </summary>
        private static void Register(string name, bpesmt kind)
        {
            namesToKinds.Add(name, kind);
            kindsToNames.Add(kind, name);
        }

        public static bpesoc Resolve(bpesmt kind)
        {
            return bpesos.ceblnx(kind);
        }
    }
}
