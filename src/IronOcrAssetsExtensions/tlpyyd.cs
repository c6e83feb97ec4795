/*
 * Sealed tlpyty<tlpyyb> subtype whose uvvcgy builds tlpytz results.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyyd : tlpyty<tlpyyb>, tlpytx
    {
        public tlpytz uvvcgy()
        {
            // Each call returns a separate new tlpyyc.
            return new tlpyyc();
        }
    }
}
