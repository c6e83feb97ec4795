/*
 * Exposes one static value, created once during type initialization and then shared by all
 * callers.
 */
namespace IronOcr.Assets.Extensions
{
    internal abstract class SharedAssetValue
    {
        /// <summary>
        /// Being protected on an abstract class, this constructor runs only when a subclass is
        /// constructed.
        /// </summary>
        protected SharedAssetValue()
        {
        }

        public static readonly tlpzgd Value = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("ղխհխղշխհխձխձյ", 63292), tlqbmv.cxgscu(1855)));
    }
}
