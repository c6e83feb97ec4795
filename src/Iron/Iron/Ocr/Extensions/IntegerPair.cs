/*
 * Plain value type holding two integers in public fields First and Second.
 */
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal struct IntegerPair
    {
        public int First;
        public int Second;
    }
}
