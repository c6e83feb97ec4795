/*
 * Implements ugsxsu.ywdrqh by calling cqwsrd on the item, silently skipping null items.
 */
namespace IronOcr.Extensions
{
    sealed class NullCheckedHandler : ugsxxw, ugsxsu
    {
        void ugsxsu.ywdrqh(ugsxom item)
        {
            if (item != null)
            {
                item.cqwsrd();
            }
        }
    }
}
