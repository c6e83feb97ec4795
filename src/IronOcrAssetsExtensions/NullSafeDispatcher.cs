using IronOcr;

namespace IronOcr.Assets.Extensions
{
    internal sealed class NullSafeDispatcher : tlqakb, tlqaez
    {
        public NullSafeDispatcher()
        {
        }

        void tlqaez.yuqare(tlqaar target)
        {
            // A null target is skipped silently instead of throwing.
            if (target != null)
            {
                target.yhwwkr();
            }
        }
    }
}
