/*
 * Maps a numeric code to a name by looking it up in a table of integer ranges. `GetName` cuts a
 * fixed slice out of the input string, parses it as an integer and scans the table in insertion
 * order. It returns the name of the first range that contains the value. The table lives in two
 * parallel lists that `Add` keeps aligned. The lists are filled once, on the first lookup, by
 * `EnsureInitialized`. Each range is an `int` array from `Single` (one value) or `Pair` (start and
 * end), and every stored number is passed through `tlqbmv.cxgscu` first.
 */
using System.Collections.Generic;
#pragma warning disable CS1591, CS1573, CS1572, CS1570

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Holds the lookup table. An instance starts empty and fills itself the first time a name is
    /// requested.
    /// </summary>
    internal sealed class CodeRangeTable
    {
        /// <summary>
        /// Returns the table name whose range covers the number embedded in `code`, or null when no
        /// range covers it.
        /// </summary>
        internal string GetName(string code)
        {
            // Must run before `count` is read. Otherwise the first call would see an empty table
            // and always return null.
            this.EnsureInitialized();
            // `Substring` throws when `code` is too short for the requested slice, and `int.Parse`
            // throws when the slice is not a valid integer. A null `code` fails here before any
            // search.
            int value = int.Parse(code.Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(5)));
            int count = this.ranges.Count;
            // Both the start index and the step come from `tlqbmv.cxgscu`, so which entries are
            // visited depends on what that call returns.
            for (int index = tlqbmv.cxgscu(1); index < count; index += tlqbmv.cxgscu(0))
            {
                int[] range = this.ranges[index];
                int start = range[tlqbmv.cxgscu(1)];
                // Stops as soon as the value lies below a range's start. This early exit gives
                // complete answers only while entries are ordered by ascending start; any later
                // entry with a smaller start would never be reached.
                if (value < start)
                {
                    return null;
                }

                // Arrays built by `Single` have exactly the length tested here, so their start is
                // also their end and they match one value only. `Pair` arrays read their second
                // slot as an inclusive end.
                int end = range.Length == tlqbmv.cxgscu(0) ? start : range[tlqbmv.cxgscu(0)];
                if (value <= end)
                {
                    // `names` is indexed in step with `ranges`, so the matching position gives the
                    // name added alongside that range.
                    return this.names[index];
                }
            }

            // Reached when the scan passes every visited entry without the value falling inside
            // one.
            return null;
        }

        /// <summary>
        /// Appends to both lists together, which keeps index N of `ranges` paired with index N of
        /// `names`. Nothing checks for duplicate or overlapping ranges.
        /// </summary>
        private void Add(int[] range, string name)
        {
            this.ranges.Add(range);
            this.names.Add(name);
        }

        /// <summary>
        /// Builds a one-value range. The array length is the same value `GetName` compares against
        /// to treat start and end as equal.
        /// </summary>
        private static int[] Single(int value)
        {
            int[] range = new int[tlqbmv.cxgscu(0)];
            range[tlqbmv.cxgscu(1)] = tlqbmv.cxgscu(value);
            return range;
        }

        /// <summary>
        /// Builds a two-slot range. Slot positions and array length both come from `tlqbmv.cxgscu`,
        /// matching the indexes `GetName` reads for start and end.
        /// </summary>
        private static int[] Pair(int first, int second)
        {
            int[] range = new int[tlqbmv.cxgscu(20)];
            range[tlqbmv.cxgscu(1)] = tlqbmv.cxgscu(first);
            range[tlqbmv.cxgscu(0)] = tlqbmv.cxgscu(second);
            return range;
        }

        private void EnsureInitialized()
        {
            // A non-empty `ranges` list means the table was already built, so later calls return
            // at once instead of adding the entries again.
            if (this.ranges.Count != 0)
            {
                return;
            }

            // This first entry sets only one slot. The other slot keeps the default zero that C#
            // gives a new `int` array.
            int[] first = new int[tlqbmv.cxgscu(20)];
            first[tlqbmv.cxgscu(0)] = tlqbmv.cxgscu(192);
            this.Add(first, tlqbmy.cxgscu("", 59634));

            // Entries are appended in this exact order, and `GetName`'s early exit depends on that
            // order. Several entries pass the same name argument, so different ranges can resolve
            // to the same name.
            this.Add(Pair(57, 37), tlqbmy.cxgscu("", 59846));
            this.Add(Pair(43, 2221), tlqbmy.cxgscu("", 59634));
            this.Add(Pair(2906, 3292), tlqbmy.cxgscu("", 58993));
            this.Add(Single(3168), tlqbmy.cxgscu("", 60442));
            this.Add(Single(3293), tlqbmy.cxgscu("", 60996));

            this.Add(Single(3294), tlqbmy.cxgscu("", 58917));
            this.Add(Single(3295), tlqbmy.cxgscu("", 62126));
            this.Add(Pair(2916, 2922), tlqbmy.cxgscu("", 62986));
            this.Add(Pair(2332, 2514), tlqbmy.cxgscu("", 59691));
            this.Add(Pair(2924, 3296), tlqbmy.cxgscu("", 62532));

            this.Add(Single(2756), tlqbmy.cxgscu("", 58013));
            this.Add(Single(3297), tlqbmy.cxgscu("", 59800));
            this.Add(Single(3298), tlqbmy.cxgscu("", 58795));
            this.Add(Single(3299), tlqbmy.cxgscu("", 60621));
            this.Add(Single(3300), tlqbmy.cxgscu("", 59516));

            this.Add(Single(3301), tlqbmy.cxgscu("", 59996));
            this.Add(Single(3302), tlqbmy.cxgscu("", 60944));
            this.Add(Single(2252), tlqbmy.cxgscu("", 58878));
            this.Add(Single(3303), tlqbmy.cxgscu("", 60580));
            this.Add(Single(3304), tlqbmy.cxgscu("", 57363));

            this.Add(Single(3305), tlqbmy.cxgscu("", 57980));
            this.Add(Single(2374), tlqbmy.cxgscu("", 63115));
            this.Add(Single(2334), tlqbmy.cxgscu("", 58558));
            this.Add(Single(3306), tlqbmy.cxgscu("", 59503));
            this.Add(Single(3307), tlqbmy.cxgscu("", 59977));

            this.Add(Pair(2925, 2927), tlqbmy.cxgscu("", 59691));
            this.Add(Pair(3308, 3309), tlqbmy.cxgscu("", 61371));
            this.Add(Single(3059), tlqbmy.cxgscu("", 63689));
            this.Add(Single(3310), tlqbmy.cxgscu("", 61052));
            this.Add(Single(3088), tlqbmy.cxgscu("", 62293));

            this.Add(Single(3100), tlqbmy.cxgscu("", 62333));
            this.Add(Single(3311), tlqbmy.cxgscu("", 61602));
            this.Add(Single(3312), tlqbmy.cxgscu("", 58783));
            this.Add(Pair(3313, 3314), tlqbmy.cxgscu("", 59120));
            this.Add(Single(3315), tlqbmy.cxgscu("", 62320));

            this.Add(Single(3316), tlqbmy.cxgscu("", 58649));
            this.Add(Pair(3317, 3318), tlqbmy.cxgscu("", 57765));
            this.Add(Single(3319), tlqbmy.cxgscu("", 58168));
            this.Add(Single(3320), tlqbmy.cxgscu("", 57968));
            this.Add(Single(3321), tlqbmy.cxgscu("", 63442));

            // Each `Pair` covers every value from its first number through its second, both
            // inclusive, once the numbers have gone through `tlqbmv.cxgscu`.
            this.Add(Pair(2281, 3322), tlqbmy.cxgscu("", 62940));
            this.Add(Single(3323), tlqbmy.cxgscu("", 61217));
            this.Add(Single(3324), tlqbmy.cxgscu("", 60514));
            this.Add(Single(3325), tlqbmy.cxgscu("", 58768));
            this.Add(Single(2727), tlqbmy.cxgscu("", 61874));

            this.Add(Single(3326), tlqbmy.cxgscu("", 62993));
            this.Add(Single(3327), tlqbmy.cxgscu("", 61554));
            this.Add(Single(3328), tlqbmy.cxgscu("", 62441));
            this.Add(Single(2386), tlqbmy.cxgscu("", 62624));
            this.Add(Single(3329), tlqbmy.cxgscu("", 59745));

            this.Add(Single(3330), tlqbmy.cxgscu("", 59326));
            this.Add(Single(3331), tlqbmy.cxgscu("", 62203));
            this.Add(Single(3332), tlqbmy.cxgscu("", 62407));
            this.Add(Single(3333), tlqbmy.cxgscu("", 58919));
            this.Add(Single(2493), tlqbmy.cxgscu("", 62613));

            this.Add(Single(3334), tlqbmy.cxgscu("", 58232));
            this.Add(Single(3335), tlqbmy.cxgscu("", 60993));
            this.Add(Pair(3336, 3337), tlqbmy.cxgscu("", 58164));
            this.Add(Pair(3338, 2810), tlqbmy.cxgscu("", 61606));
            this.Add(Pair(2991, 3339), tlqbmy.cxgscu("", 63170));

            this.Add(Single(3340), tlqbmy.cxgscu("", 57745));
            this.Add(Pair(3341, 3342), tlqbmy.cxgscu("", 60295));
            this.Add(Single(3343), tlqbmy.cxgscu("", 61246));
            this.Add(Single(3344), tlqbmy.cxgscu("", 58422));
            this.Add(Single(3345), tlqbmy.cxgscu("", 57939));

            this.Add(Single(3346), tlqbmy.cxgscu("", 58286));
            this.Add(Single(2753), tlqbmy.cxgscu("", 60985));
            this.Add(Single(3347), tlqbmy.cxgscu("", 59829));
            this.Add(Single(3348), tlqbmy.cxgscu("", 57825));
            this.Add(Single(3349), tlqbmy.cxgscu("", 59067));

            this.Add(Pair(3350, 3351), tlqbmy.cxgscu("", 62282));
            this.Add(Single(2544), tlqbmy.cxgscu("", 58626));
            this.Add(Pair(3352, 3353), tlqbmy.cxgscu("", 58910));
            this.Add(Single(3354), tlqbmy.cxgscu("", 58002));
            this.Add(Single(3355), tlqbmy.cxgscu("", 60900));

            this.Add(Single(3356), tlqbmy.cxgscu("", 63487));
            this.Add(Single(3357), tlqbmy.cxgscu("", 57794));
            this.Add(Single(3358), tlqbmy.cxgscu("", 60917));
            this.Add(Single(3359), tlqbmy.cxgscu("", 63625));
            this.Add(Single(3360), tlqbmy.cxgscu("", 58081));

            this.Add(Single(3361), tlqbmy.cxgscu("", 63487));
            this.Add(Single(2730), tlqbmy.cxgscu("", 60442));
            this.Add(Pair(3362, 3363), tlqbmy.cxgscu("", 59558));
            this.Add(Pair(3364, 3365), tlqbmy.cxgscu("", 58800));
            this.Add(Pair(3366, 3367), tlqbmy.cxgscu("", 58021));

            this.Add(Single(3368), tlqbmy.cxgscu("", 63085));
            this.Add(Single(3369), tlqbmy.cxgscu("", 60564));
            this.Add(Single(3370), tlqbmy.cxgscu("", 62695));
            this.Add(Single(3371), tlqbmy.cxgscu("", 62135));
            this.Add(Single(3372), tlqbmy.cxgscu("", 60859));

            this.Add(Single(3373), tlqbmy.cxgscu("", 60176));
            this.Add(Pair(3374, 3375), tlqbmy.cxgscu("", 61494));
            this.Add(Pair(3376, 2426), tlqbmy.cxgscu("", 60404));
            this.Add(Single(3377), tlqbmy.cxgscu("", 59204));
            this.Add(Single(3378), tlqbmy.cxgscu("", 63492));

            this.Add(Single(2409), tlqbmy.cxgscu("", 59693));
            this.Add(Single(3379), tlqbmy.cxgscu("", 63267));
            this.Add(Single(3380), tlqbmy.cxgscu("", 60634));
            this.Add(Single(3381), tlqbmy.cxgscu("", 57507));
            this.Add(Single(2390), tlqbmy.cxgscu("", 58769));

            // The final entries follow the same pattern. Anything added after this point is only
            // found if its start is not below a start added earlier.
            this.Add(Pair(3271, 2676), tlqbmy.cxgscu("", 61635));
            this.Add(Pair(3382, 3383), tlqbmy.cxgscu("", 61320));
            this.Add(Pair(3384, 3385), tlqbmy.cxgscu("", 60621));
            this.Add(Single(3386), tlqbmy.cxgscu("", 61034));
            this.Add(Single(3387), tlqbmy.cxgscu("", 61156));
        }

        /// <summary>
        /// Range arrays in insertion order. An empty list is also the "not yet initialized" marker
        /// checked by `EnsureInitialized`.
        /// </summary>
        private List<int[]> ranges = new List<int[]>();
        /// <summary>
        /// Names parallel to `ranges`. Both lists must always have the same count so that an index
        /// found in one is valid in the other.
        /// </summary>
        private List<string> names = new List<string>();
    }
}
