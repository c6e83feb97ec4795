/*
 * Declares a sealed class based on bpesao over bpesds that also implements bpesan. Its ydxrmq
 * method builds a new bpesdt, and a static helper, gmaals, turns an integer state into another
 * integer through a switch.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpesdu:bpesao<bpesds>, bpesan
    {
        public bpesap ydxrmq()
        {
            // Each call builds a new bpesdt, so no two callers get the same instance.
            return new bpesdt();
        }

        public bpesdu() {}

        /// <summary>
        /// Subtracts an offset built from bpeusp.vskuhm lookups from state and switches on the
        /// difference. Differences 0, 1, 3, 4, 5 and 7 each return their own value built from
        /// further lookups, and any other difference takes the default.
        /// </summary>
        internal static int gmaals(int state)
        {
            int current;
            switch((current = state) - (~(bpeusp.vskuhm(858) + bpeusp.vskuhm(859) << bpeusp.vskuhm(3)) - bpeusp.vskuhm(860)))
            {
            case 4:
                return ~(bpeusp.vskuhm(861) - bpeusp.vskuhm(862)) + bpeusp.vskuhm(863);
            case 3:
                return ~(bpeusp.vskuhm(83) << bpeusp.vskuhm(0));
            case 1:
                return bpeusp.vskuhm(50) << bpeusp.vskuhm(6) >> bpeusp.vskuhm(6);
            case 5:
                return (~bpeusp.vskuhm(864) ^ bpeusp.vskuhm(865)) + bpeusp.vskuhm(866);
            case 0:
                return ~(~-bpeusp.vskuhm(216) >> bpeusp.vskuhm(0));
            case 7:
                return (bpeusp.vskuhm(867) ^ bpeusp.vskuhm(868)) + bpeusp.vskuhm(869) - bpeusp.vskuhm(870);
            default:
                return bpeusp.vskuhm(871) ^ bpeusp.vskuhm(872);
            }
        }
    }
}
