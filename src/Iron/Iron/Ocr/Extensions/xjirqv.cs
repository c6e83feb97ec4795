/*
 * Maps name strings to xjirsk values and back. The static constructor fills a case-insensitive
 * dictionary in which many alias names point at the same kind, plus an array indexed by a kind's
 * numeric value holding one chosen name per kind. ghrwyx chains the two to turn any listed alias
 * into that kind's chosen name, while ghrwyy reads the array directly from a kind. Both tables are
 * built once, on first use of the class.
 */
using EvtaLiaware;
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal static class xjirqv
    {
        
        /// <summary>
        /// Matching ignores case by ordinal comparison, so two keys differing only in letter case
        /// would collide, the collection initializer would throw, and the class would fail to
        /// initialize for every caller.
        /// </summary>
        internal static Dictionary<string, xjirsk> kdmpwq;
        /// <summary>
        /// Holds one name per kind, indexed by the kind cast to byte; slots that no kind is
        /// assigned to hold null.
        /// </summary>
        internal static string[] kdmpwr;

        public static string ghrwyx(string name) {
            xjirsk kind;
            // A null name makes TryGetValue throw ArgumentNullException before any lookup happens.
            if (kdmpwq.TryGetValue(name, out kind))
            {
                // Any alias of a kind returns the same string, for example every key mapped to
                // (xjirsk)xjirwm.pdciqk(15) returns names[xjirwm.pdciqk(15)], the string from
                // xjirwl.pdciqh(58444).
                return kdmpwr[(byte)kind];
            }
            // A name absent from the dictionary, in any letter case, ends here with xjirdj
            // carrying that name inside its message.
            throw new xjirdj(xjirwl.pdciqh(59927) + name + xjirwl.pdciqh(60395));
        }

        /// <summary>
        /// Does no dictionary lookup, so a kind whose slot was never filled returns null, and a
        /// byte value past the array's end throws IndexOutOfRangeException.
        /// </summary>
        public static string ghrwyy(this xjirsk kind) { return kdmpwr[(byte)kind]; }
        static xjirqv()
        {
            // Several keys share each kind; a new alias needs only one more entry here, but a new
            // kind also needs a slot in the names array below, or ghrwyy returns null for it.
            kdmpwq = new Dictionary<string, xjirsk>(StringComparer.OrdinalIgnoreCase)
        {
            {xjirwl.pdciqh(60317), (xjirsk)xjirwm.pdciqk(8)},
            {xjirwl.pdciqh(60259), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(60270), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(60287), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(60236), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(60247), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(60200), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(60219), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(60168), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(60181), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(59620), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(59644), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(59607), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(59555), (xjirsk)xjirwm.pdciqk(8)},
            {xjirwl.pdciqh(59575), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(59524), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(59498), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(59513), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(59482), (xjirsk)xjirwm.pdciqk(0)},
            {xjirwl.pdciqh(59426), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(59450), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(59100), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(59051), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(59009), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(59029), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(58998), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(58946), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(58932), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(58882), (xjirsk)xjirwm.pdciqk(0)},
            {xjirwl.pdciqh(58910), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(59374), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(59332), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(59350), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(59319), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(59277), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(59295), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(59246), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(59203), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(59220), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(59182), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(59138), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(59163), (xjirsk)xjirwm.pdciqk(0)},
            {xjirwl.pdciqh(58608), (xjirsk)xjirwm.pdciqk(0)},
            {xjirwl.pdciqh(58561), (xjirsk)xjirwm.pdciqk(1)},
            {xjirwl.pdciqh(58583), (xjirsk)xjirwm.pdciqk(4)},
            {xjirwl.pdciqh(58542), (xjirsk)xjirwm.pdciqk(7)},
            {xjirwl.pdciqh(58503), (xjirsk)xjirwm.pdciqk(8)},
            {xjirwl.pdciqh(58513), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(58470), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(58491), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(58444), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(58462), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(58419), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(58383), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(58848), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(58872), (xjirsk)xjirwm.pdciqk(15)},
            {xjirwl.pdciqh(58822), (xjirsk)xjirwm.pdciqk(9)},
            {xjirwl.pdciqh(58784), (xjirsk)xjirwm.pdciqk(16)},
            {xjirwl.pdciqh(58806), (xjirsk)xjirwm.pdciqk(18)},
            {xjirwl.pdciqh(58755), (xjirsk)xjirwm.pdciqk(18)},
            {xjirwl.pdciqh(58764), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(58775), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(58728), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(58744), (xjirsk)xjirwm.pdciqk(10)},
            {xjirwl.pdciqh(58692), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(58702), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(58657), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(58669), (xjirsk)xjirwm.pdciqk(10)},
            {xjirwl.pdciqh(58686), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(58641), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(64240), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(64200), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(64167), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(64146), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(64103), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(64121), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(64035), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(64003), (xjirsk)xjirwm.pdciqk(10)},
            {xjirwl.pdciqh(64025), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(64506), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(64417), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(64388), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(64359), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(64324), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(64297), (xjirsk)xjirwm.pdciqk(10)},
            {xjirwl.pdciqh(64263), (xjirsk)xjirwm.pdciqk(69)},
            {xjirwl.pdciqh(63716), (xjirsk)xjirwm.pdciqk(37)},
            {xjirwl.pdciqh(63687), (xjirsk)xjirwm.pdciqk(115)},
            {xjirwl.pdciqh(63654), (xjirsk)xjirwm.pdciqk(61)}};
            // Each kind used in the dictionary gets a slot, filled with one of the dictionary's
            // own keys for that same kind, so feeding a returned name back into ghrwyx yields the
            // same name. The length must exceed the largest kind value used.
            string[] names = new string[xjirwm.pdciqk(1122)];
            names[xjirwm.pdciqk(0)] = xjirwl.pdciqh(59482);
            names[xjirwm.pdciqk(1)] = xjirwl.pdciqh(59051);
            names[xjirwm.pdciqk(4)] = xjirwl.pdciqh(59009);
            names[xjirwm.pdciqk(7)] = xjirwl.pdciqh(59029);
            names[xjirwm.pdciqk(8)] = xjirwl.pdciqh(58503);
            names[xjirwm.pdciqk(15)] = xjirwl.pdciqh(58444);
            names[xjirwm.pdciqk(9)] = xjirwl.pdciqh(58419);
            names[xjirwm.pdciqk(16)] = xjirwl.pdciqh(58848);
            names[xjirwm.pdciqk(10)] = xjirwl.pdciqh(58744);
            names[xjirwm.pdciqk(69)] = xjirwl.pdciqh(58764);
            names[xjirwm.pdciqk(37)] = xjirwl.pdciqh(58775);
            names[xjirwm.pdciqk(115)] = xjirwl.pdciqh(58728);
            names[xjirwm.pdciqk(18)] = xjirwl.pdciqh(58806);
            names[xjirwm.pdciqk(61)] = xjirwl.pdciqh(63654);
            kdmpwr = names;

        }
    }
}
