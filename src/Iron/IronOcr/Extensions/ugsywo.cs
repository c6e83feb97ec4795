/*
 * Builds four lookup tables of string keys when the type is initialized, then uses them to split
 * an input string into consecutive prefix-and-group segments, each rendered between fixed strings
 * from ugszat.ydkbow. ifhrlw cuts a short key and checks the short table, then a medium key
 * against two tables in turn, then a long key. The matching entry picks one of two formatters:
 * FormatFixedGroup needs a group of exactly the stored length, and FormatBoundedGroup clips the
 * group at the end of the input. Both formatters call ifhrlw again on the characters left after
 * the group, so segments chain until a call yields null, and any characters left at that point are
 * dropped from the result. The tables and the groupMarker sentinel are readonly, so only the
 * static constructor writes them.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Holds no instance state; ifhrlw reads only the static tables, so it needs no setup once the
    /// type initializer has finished.
    /// </summary>
    internal static class ugsywo
    {
        /// <summary>
        /// Sentinel compared only by reference: an entry whose slot ydkbom(2) holds this object is
        /// a bounded-group entry. The object is created here and held in a private field, so no
        /// stored group length can be mistaken for it.
        /// </summary>
        private static readonly object groupMarker;
        /// <summary>
        /// Keyed by the ydkbom(3)-length substring of the input and consulted first by ifhrlw;
        /// values are entry arrays from Entry or MarkedEntry.
        /// </summary>
        private static readonly IDictionary<string, object[]> shortPrefixes;
        /// <summary>
        /// Keyed by the ydkbom(4)-length substring; a hit formats with that same length as the
        /// prefix length.
        /// </summary>
        private static readonly IDictionary<string, object[]> mediumPrefixes;
        /// <summary>
        /// Also keyed by the ydkbom(4)-length substring and checked only after mediumPrefixes
        /// misses, but its hits are formatted with the ydkbom(5) prefix length that longPrefixes
        /// uses.
        /// </summary>
        private static readonly IDictionary<string, object[]> alternatePrefixes;
        /// <summary>
        /// Keyed by the ydkbom(5)-length substring; this is the last table tried, and a miss here
        /// makes ifhrlw return null.
        /// </summary>
        private static readonly IDictionary<string, object[]> longPrefixes;

        /// <summary>
        /// Fills the tables by walking a state machine: each pass XORs state with
        /// ugszaq.ydkbom(911), switches on state + 124, adds a batch of entries to the current
        /// dictionary and assigns the next state, until case 22 publishes the last table and
        /// returns. The visiting order comes entirely from these values, so changing any assigned
        /// state changes which table gets each batch. Dictionary.Add throws on a duplicate key, and
        /// any exception here surfaces as a TypeInitializationException on first use of the class.
        /// </summary>
        static ugsywo()
        {
            // Starts null; every case except 8, 13 and the default calls Add on it, so case 13,
            // which allocates it without publishing anything, has to be reached first, or Add
            // throws NullReferenceException.
            Dictionary<string, object[]> dictionary = null;
            groupMarker = new object();
            // Starting state; the default branch resets state to this same value, so an unmatched
            // state restarts the walk from the beginning rather than leaving the loop.
            int state = ugswoz.rhaixh(78);
            while (true)
            {
                // The XOR runs on every pass, including right after a case assigns state, so the
                // literal a case assigns is not the next label: the label reached is (assigned ^
                // ugszaq.ydkbom(911)) + 124.
                state ^= ugszaq.ydkbom(911);
                switch (state + 124)
                {
                    case 0:
                        dictionary.Add(ugszat.ydkbow("", 58999), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61110), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62485), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61149), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58544), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 57843), Entry(ugszaq.ydkbom(1)));
                        state = -18;
                        continue;

                    case 1:
                        dictionary.Add(ugszat.ydkbow("", 59586), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62534), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 60509), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58625), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58752), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62682), Entry(ugszaq.ydkbom(1)));
                        state = -7;
                        continue;

                    case 2:
                        dictionary.Add(ugszat.ydkbow("", 57906), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 59469), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 57423), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 60419), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 63379), Entry(ugszaq.ydkbom(3)));
                        // Entry and MarkedEntry mix freely within one table; the kind is recorded
                        // per key and decides the formatter at lookup time.
                        dictionary.Add(ugszat.ydkbow("", 59020), MarkedEntry(ugszaq.ydkbom(8)));
                        state = -22;
                        continue;

                    case 3:
                        dictionary.Add(ugszat.ydkbow("", 59571), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62056), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 60253), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 57362), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58509), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58107), Entry(ugszaq.ydkbom(1)));
                        state = -8;
                        continue;

                    case 4:
                        dictionary.Add(ugszat.ydkbow("", 62214), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 62074), MarkedEntry(ugszaq.ydkbom(91)));
                        dictionary.Add(ugszat.ydkbow("", 58467), Entry(ugszaq.ydkbom(138)));
                        dictionary.Add(ugszat.ydkbow("", 61401), MarkedEntry(ugszaq.ydkbom(88)));
                        dictionary.Add(ugszat.ydkbow("", 58208), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 63584), Entry(ugszaq.ydkbom(44)));
                        state = -25;
                        continue;

                    case 5:
                        dictionary.Add(ugszat.ydkbow("", 60749), MarkedEntry(ugszaq.ydkbom(115)));
                        // Whatever entries the current dictionary holds at this point become
                        // shortPrefixes. The field keeps this reference, so the next line has to
                        // allocate a new dictionary; clearing this one would empty the published
                        // table.
                        shortPrefixes = dictionary;
                        dictionary = new Dictionary<string, object[]>();
                        dictionary.Add(ugszat.ydkbow("", 60007), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 57463), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 62904), MarkedEntry(ugszaq.ydkbom(1)));
                        state = -21;
                        continue;

                    case 6:
                        dictionary.Add(ugszat.ydkbow("", 61608), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 60301), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61375), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 60851), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61386), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 60043), Entry(ugszaq.ydkbom(1)));
                        state = -23;
                        continue;

                    case 7:
                        dictionary.Add(ugszat.ydkbow("", 58505), Entry(ugszaq.ydkbom(4)));
                        dictionary.Add(ugszat.ydkbow("", 58499), Entry(ugszaq.ydkbom(4)));
                        // Same hand-off for mediumPrefixes; the two Adds just above still land in
                        // it, and those below go to the new dictionary.
                        mediumPrefixes = dictionary;
                        dictionary = new Dictionary<string, object[]>();
                        dictionary.Add(ugszat.ydkbow("", 58733), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58646), Entry(ugszaq.ydkbom(1)));
                        state = -9;
                        continue;

                    case 8:
                        // Adds nothing; it only redirects the walk.
                        state = -15;
                        continue;

                    case 9:
                        dictionary.Add(ugszat.ydkbow("", 62178), Entry(ugszaq.ydkbom(50)));
                        dictionary.Add(ugszat.ydkbow("", 61961), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 57746), Entry(ugszaq.ydkbom(105)));
                        dictionary.Add(ugszat.ydkbow("", 58438), Entry(ugszaq.ydkbom(105)));
                        dictionary.Add(ugszat.ydkbow("", 62262), Entry(ugszaq.ydkbom(105)));
                        dictionary.Add(ugszat.ydkbow("", 61481), Entry(ugszaq.ydkbom(105)));
                        state = -19;
                        continue;

                    case 10:
                        dictionary.Add(ugszat.ydkbow("", 58312), MarkedEntry(ugszaq.ydkbom(115)));
                        // Same hand-off for alternatePrefixes; later Adds go into the newly
                        // allocated dictionary.
                        alternatePrefixes = dictionary;
                        dictionary = new Dictionary<string, object[]>();
                        dictionary.Add(ugszat.ydkbow("", 59466), Entry(ugszaq.ydkbom(105)));
                        dictionary.Add(ugszat.ydkbow("", 63463), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 59146), Entry(ugszaq.ydkbom(44)));
                        state = -17;
                        continue;

                    case 11:
                        dictionary.Add(ugszat.ydkbow("", 61569), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 59076), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58116), MarkedEntry(ugszaq.ydkbom(93)));
                        dictionary.Add(ugszat.ydkbow("", 62819), MarkedEntry(ugszaq.ydkbom(138)));
                        dictionary.Add(ugszat.ydkbow("", 63378), MarkedEntry(ugszaq.ydkbom(93)));
                        dictionary.Add(ugszat.ydkbow("", 61077), MarkedEntry(ugszaq.ydkbom(138)));
                        state = -13;
                        continue;

                    case 12:
                        dictionary.Add(ugszat.ydkbow("", 60577), Entry(ugszaq.ydkbom(105)));
                        dictionary.Add(ugszat.ydkbow("", 60391), MarkedEntry(ugszaq.ydkbom(8)));
                        dictionary.Add(ugszat.ydkbow("", 59192), MarkedEntry(ugszaq.ydkbom(93)));
                        dictionary.Add(ugszat.ydkbow("", 61210), Entry(ugszaq.ydkbom(4)));
                        dictionary.Add(ugszat.ydkbow("", 58396), MarkedEntry(ugszaq.ydkbom(93)));
                        dictionary.Add(ugszat.ydkbow("", 60407), Entry(ugszaq.ydkbom(4)));
                        state = -10;
                        continue;

                    case 13:
                        // Allocates a dictionary without publishing the current one, so any
                        // entries the current dictionary held would be discarded here.
                        dictionary = new Dictionary<string, object[]>();
                        dictionary.Add(ugszat.ydkbow("", 60664), Entry(ugszaq.ydkbom(138)));
                        dictionary.Add(ugszat.ydkbow("", 61411), Entry(ugszaq.ydkbom(49)));
                        dictionary.Add(ugszat.ydkbow("", 60184), Entry(ugszaq.ydkbom(49)));
                        dictionary.Add(ugszat.ydkbow("", 57992), MarkedEntry(ugszaq.ydkbom(8)));
                        dictionary.Add(ugszat.ydkbow("", 60237), Entry(ugszaq.ydkbom(1)));
                        state = -5;
                        continue;

                    case 14:
                        dictionary.Add(ugszat.ydkbow("", 57532), Entry(ugszaq.ydkbom(49)));
                        dictionary.Add(ugszat.ydkbow("", 58507), MarkedEntry(ugszaq.ydkbom(8)));
                        dictionary.Add(ugszat.ydkbow("", 57895), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 57429), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 61568), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 59252), Entry(ugszaq.ydkbom(138)));
                        state = -11;
                        continue;

                    case 15:
                        dictionary.Add(ugszat.ydkbow("", 63394), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61087), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61374), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58841), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61937), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 59642), Entry(ugszaq.ydkbom(1)));
                        // The next state comes from ugsxce.ishxmn instead of a literal, but it
                        // still passes through the outer XOR on the next pass.
                        state = ugsxce.ishxmn(115);
                        continue;

                    case 16:
                        dictionary.Add(ugszat.ydkbow("", 60609), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58368), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 63242), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58924), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58435), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62276), Entry(ugszaq.ydkbom(1)));
                        state = -28;
                        continue;

                    case 17:
                        dictionary.Add(ugszat.ydkbow("", 61799), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 60635), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 58064), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 63718), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61104), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 57674), Entry(ugszaq.ydkbom(1)));
                        state = -6;
                        continue;

                    case 18:
                    {
                        dictionary.Add(ugszat.ydkbow("", 61258), MarkedEntry(ugszaq.ydkbom(115)));
                        // Runs a nested state machine of the same shape: step is XORed with
                        // ugszaq.ydkbom(142) on each pass and matched directly against the labels,
                        // with no offset, and its cases add entries to the same current
                        // dictionary.
                        int step = ugswoz.rhaixh(87);
                        bool running = true;
                        while (running)
                        {
                            step ^= ugszaq.ydkbom(142);
                            switch (step)
                            {
                                case -120:
                                    dictionary.Add(ugszat.ydkbow("", 60653), MarkedEntry(ugszaq.ydkbom(8)));
                                    step = -6;
                                    break;

                                case -119:
                                    dictionary.Add(ugszat.ydkbow("", 60325), MarkedEntry(ugszaq.ydkbom(115)));
                                    step = -3;
                                    break;

                                case -118:
                                    step = -7;
                                    break;

                                case -117:
                                    dictionary.Add(ugszat.ydkbow("", 59538), MarkedEntry(ugszaq.ydkbom(115)));
                                    step = -2;
                                    break;

                                case -116:
                                    // Sets the outer state that takes effect after this loop
                                    // exits; the outer switch does not see it until the continue
                                    // below runs.
                                    state = -16;
                                    step = -4;
                                    break;

                                case -115:
                                    dictionary.Add(ugszat.ydkbow("", 59463), MarkedEntry(ugszaq.ydkbom(50)));
                                    step = -5;
                                    break;

                                case -114:
                                    dictionary.Add(ugszat.ydkbow("", 62559), MarkedEntry(ugszaq.ydkbom(115)));
                                    step = -1;
                                    break;

                                case -113:
                                    // Only exit from the inner loop; the outer continue then
                                    // applies the outer XOR to whatever state was last assigned.
                                    running = false;
                                    break;

                                default:
                                    // An unmatched step restarts this inner walk from its seed.
                                    step = ugswoz.rhaixh(87);
                                    break;
                            }
                        }
                        continue;
                    }

                    case 19:
                    {
                        dictionary.Add(ugszat.ydkbow("", 59787), MarkedEntry(ugszaq.ydkbom(101)));
                        // A second nested walk, seeded from ugsxpa.fuepli and XORed with
                        // ugszaq.ydkbom(158) on each pass, otherwise built like the one in case
                        // 18.
                        int step = ugsxpa.fuepli(64);
                        bool running = true;
                        while (running)
                        {
                            step ^= ugszaq.ydkbom(158);
                            switch (step)
                            {
                                case -120:
                                    dictionary.Add(ugszat.ydkbow("", 59883), MarkedEntry(ugszaq.ydkbom(115)));
                                    step = -4;
                                    break;

                                case -119:
                                    dictionary.Add(ugszat.ydkbow("", 58296), MarkedEntry(ugszaq.ydkbom(17)));
                                    step = -2;
                                    break;

                                case -118:
                                    step = -8;
                                    break;

                                case -117:
                                    dictionary.Add(ugszat.ydkbow("", 61861), MarkedEntry(ugszaq.ydkbom(17)));
                                    step = -5;
                                    break;

                                case -116:
                                    dictionary.Add(ugszat.ydkbow("", 58863), MarkedEntry(ugszaq.ydkbom(115)));
                                    step = -1;
                                    break;

                                case -115:
                                    dictionary.Add(ugszat.ydkbow("", 57396), MarkedEntry(ugszaq.ydkbom(115)));
                                    // Step comes from ugswoz.rhaixh instead of a literal, and it
                                    // still passes through the ydkbom(158) XOR before it is
                                    // matched.
                                    step = ugswoz.rhaixh(91);
                                    break;

                                case -114:
                                    // Outer state for the next outer pass, applied once running is
                                    // cleared and the loop exits.
                                    state = -27;
                                    step = -3;
                                    break;

                                case -113:
                                    running = false;
                                    break;

                                default:
                                    step = ugsxpa.fuepli(64);
                                    break;
                            }
                        }
                        continue;
                    }

                    case 20:
                        dictionary.Add(ugszat.ydkbow("", 59319), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 60615), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 58398), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 57781), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 58694), MarkedEntry(ugszaq.ydkbom(115)));
                        dictionary.Add(ugszat.ydkbow("", 59220), MarkedEntry(ugszaq.ydkbom(115)));
                        state = -12;
                        continue;

                    case 21:
                        dictionary.Add(ugszat.ydkbow("", 58703), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62230), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 59668), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62022), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 61137), Entry(ugszaq.ydkbom(1)));
                        dictionary.Add(ugszat.ydkbow("", 62702), Entry(ugszaq.ydkbom(1)));
                        state = -24;
                        continue;

                    case 22:
                        dictionary.Add(ugszat.ydkbow("", 59208), Entry(ugszaq.ydkbom(3)));
                        dictionary.Add(ugszat.ydkbow("", 60868), MarkedEntry(ugszaq.ydkbom(156)));
                        dictionary.Add(ugszat.ydkbow("", 61394), MarkedEntry(ugszaq.ydkbom(156)));
                        // Publishes the current dictionary as longPrefixes; the return below is
                        // the only normal exit from the outer loop.
                        longPrefixes = dictionary;
                        return;

                    default:
                        state = ugswoz.rhaixh(78);
                        continue;
                }
            }
        }

        /// <summary>
        /// Builds a fixed-group entry: an array of ugszaq.ydkbom(0) elements with value in slot
        /// ydkbom(2), which ifhrlw reads as the exact group length whenever that slot does not hold
        /// groupMarker. The array must be long enough for that slot. The value is later unboxed
        /// with (int), so it has to be a boxed int or the lookup throws InvalidCastException.
        /// </summary>
        private static object[] Entry(object value)
        {
            object[] entry = new object[ugszaq.ydkbom(0)];
            entry[ugszaq.ydkbom(2)] = value;
            return entry;
        }

        /// <summary>
        /// Builds a bounded-group entry: groupMarker in slot ydkbom(2) flags it, and the value in
        /// slot ydkbom(0) becomes the maximum group length passed to FormatBoundedGroup. The
        /// ugszaq.ydkbom(3)-element array must cover both slots, or the stores below throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static object[] MarkedEntry(object value)
        {
            object[] entry = new object[ugszaq.ydkbom(3)];
            entry[ugszaq.ydkbom(2)] = groupMarker;
            entry[ugszaq.ydkbom(0)] = value;
            return entry;
        }

        /// <summary>
        /// Picks the formatter for wvg from the first table whose key matches, trying the short,
        /// medium, alternate and long tables in turn, and returns that formatter's result. Returns
        /// null when no table matches or wvg is too short for the next key. The formatters'
        /// recursive calls treat null as the end of the segment chain.
        /// </summary>
        internal static string ifhrlw(string wvg)
        {
            // Empty input is how the recursion ends when a formatter uses up the whole string.
            if (string.IsNullOrEmpty(wvg))
            {
                return null;
            }
            // Rejects strings shorter than the short key length before the key is cut out.
            if (wvg.Length < ugszaq.ydkbom(3))
            {
                return null;
            }
            string shortKey = wvg.Substring(ugszaq.ydkbom(2), ugszaq.ydkbom(3));
            if (shortPrefixes.ContainsKey(shortKey))
            {
                object[] shortEntry = shortPrefixes[shortKey];
                // The test is inverted compared with the other three tables (!= rather than ==)
                // but means the same thing: a slot without the marker holds the exact group
                // length.
                if (shortEntry[ugszaq.ydkbom(2)] != groupMarker)
                {
                    return FormatFixedGroup(ugszaq.ydkbom(3), (int) shortEntry[ugszaq.ydkbom(2)], wvg);
                }
                return FormatBoundedGroup(ugszaq.ydkbom(3), (int) shortEntry[ugszaq.ydkbom(0)], wvg);
            }
            // Reached only after a short-key miss; a string too short for the medium key ends the
            // chain here.
            if (wvg.Length < ugszaq.ydkbom(4))
            {
                return null;
            }
            // The same medium key is tried against two tables, mediumPrefixes first, so a key
            // present in both always resolves through mediumPrefixes.
            string mediumKey = wvg.Substring(ugszaq.ydkbom(2), ugszaq.ydkbom(4));
            if (mediumPrefixes.ContainsKey(mediumKey))
            {
                object[] mediumEntry = mediumPrefixes[mediumKey];
                if (mediumEntry[ugszaq.ydkbom(2)] == groupMarker)
                {
                    return FormatBoundedGroup(ugszaq.ydkbom(4), (int) mediumEntry[ugszaq.ydkbom(0)], wvg);
                }
                return FormatFixedGroup(ugszaq.ydkbom(4), (int) mediumEntry[ugszaq.ydkbom(2)], wvg);
            }
            if (alternatePrefixes.ContainsKey(mediumKey))
            {
                object[] alternateEntry = alternatePrefixes[mediumKey];
                if (alternateEntry[ugszaq.ydkbom(2)] == groupMarker)
                {
                    // The prefix length passed here is ydkbom(5), the long-key length, rather than
                    // the ydkbom(4) length used to match the key.
                    return FormatBoundedGroup(ugszaq.ydkbom(5), (int) alternateEntry[ugszaq.ydkbom(0)], wvg);
                }
                return FormatFixedGroup(ugszaq.ydkbom(5), (int) alternateEntry[ugszaq.ydkbom(2)], wvg);
            }
            // The long key is tried only after both medium-key lookups have missed.
            if (wvg.Length < ugszaq.ydkbom(5))
            {
                return null;
            }
            string longKey = wvg.Substring(ugszaq.ydkbom(2), ugszaq.ydkbom(5));
            // A miss in all four tables ends the chain; in a recursive call, the remaining
            // characters are then left out of the final result.
            if (!longPrefixes.ContainsKey(longKey))
            {
                return null;
            }
            object[] longEntry = longPrefixes[longKey];
            if (longEntry[ugszaq.ydkbom(2)] == groupMarker)
            {
                return FormatBoundedGroup(ugszaq.ydkbom(5), (int) longEntry[ugszaq.ydkbom(0)], wvg);
            }
            return FormatFixedGroup(ugszaq.ydkbom(5), (int) longEntry[ugszaq.ydkbom(2)], wvg);
        }

        /// <summary>
        /// Cuts value into a prefix, a group of exactly groupLength characters after it, and the
        /// rest, then renders prefix and group and appends the formatted rest. Example: with
        /// prefixLength 2 and groupLength 3, a 4-character value fails the second length check (4
        /// &lt; 5) and returns null, while a 7-character value takes characters 2–4 as the group
        /// and sends the last 2 to ifhrlw.
        /// </summary>
        private static string FormatFixedGroup(int prefixLength, int groupLength, string value)
        {
            if (value.Length < prefixLength)
            {
                return null;
            }
            string prefix = value.Substring(ugszaq.ydkbom(2), prefixLength);
            // An input that matched a key but is too short for the whole group yields null rather
            // than a partial group. At top level the whole result is null, and in a recursive call
            // the caller keeps only its own segment.
            if (value.Length < prefixLength + groupLength)
            {
                return null;
            }
            string group = value.Substring(prefixLength, groupLength);
            // Segment text is one ydkbow string, then the prefix, then a second ydkbow string,
            // then the group; the two ydkbow arguments are fixed for this formatter.
            string formatted = ugszat.ydkbow("", 60927) + prefix + ugszat.ydkbow("", 57640) + group;
            // Everything after the group; it may be empty, and ifhrlw turns an empty string into
            // null.
            string rest = value.Substring(prefixLength + groupLength);
            // Each matched segment adds one level of recursion, so an input made of many matching
            // segments deepens the call stack to match.
            string formattedRest = ifhrlw(rest);
            if (formattedRest != null)
            {
                return formatted + formattedRest;
            }
            // A null tail means no further segment matched, and whatever characters remained are
            // not included.
            return formatted;
        }

        /// <summary>
        /// Works like FormatFixedGroup, except the group is at most groupLength characters and
        /// stops at the end of value instead of failing. Example: prefixLength 2 and groupLength 5
        /// on a 4-character value give end = Math.Min(4, 7) = 4, a 2-character group and an empty
        /// rest, so nothing is appended.
        /// </summary>
        private static string FormatBoundedGroup(int prefixLength, int groupLength, string value)
        {
            string prefix = value.Substring(ugszaq.ydkbom(2), prefixLength);
            // Clamping end to value.Length is what bounds the group: its length is end -
            // prefixLength, which never runs past the string.
            int end = Math.Min(value.Length, prefixLength + groupLength);
            string group = value.Substring(prefixLength, end - prefixLength);
            // Empty when the group reaches the end of value; ifhrlw then returns null and nothing
            // is appended.
            string rest = value.Substring(end);
            // Uses a different pair of ydkbow arguments from FormatFixedGroup for the text around
            // the prefix and group.
            string formatted = ugszat.ydkbow("", 60709) + prefix + ugszat.ydkbow("", 60038) + group;
            string formattedRest = ifhrlw(rest);
            if (formattedRest != null)
            {
                return formatted + formattedRest;
            }
            return formatted;
        }
    }
}
