/*
 * Holds one flag and two pixel counts, which the constructor assigns once and which are exposed
 * through properties with private setters.
 */
namespace IronOcr.Extensions
{
    internal sealed class ugsyzr
    {
        public bool _isTop { get; private set; }

        public int _topPixels { get; private set; }

        public int _bottomPixels { get; private set; }

        public ugsyzr(bool treatAbove, int treaTop, int treaBottom)
        {
            _isTop = treatAbove;
            _topPixels = treaTop;
            _bottomPixels = treaBottom;
        }
    }
}
