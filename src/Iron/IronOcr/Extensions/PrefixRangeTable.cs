/*
 * Maps the leading digits of a code string to a name by searching a table of integer ranges. The
 * table is filled lazily on the first Lookup call, and Add keeps two parallel lists aligned by
 * index: ranges holds the bounds and names holds the name for each entry. Lookup reads a
 * fixed-length prefix as an int and walks the ranges in the order they were added. It returns the
 * name of the first range that contains the value, or null once a range starts above the value or
 * the list runs out.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    /// <summary>
    /// The instance holds its table in fields and fills it lazily, so each new instance builds its
    /// own copy on first use.
    /// </summary>
    internal sealed class PrefixRangeTable
    {
        /// <summary>
        /// Returns the matched name or null; a code that is null, shorter than the prefix length or
        /// not numeric at the start throws rather than returning null.
        /// </summary>
        internal string Lookup(string code)
        {
            // Loading must come first, because against an empty table the loop would not run and
            // every code would return null.
            EnsureLoaded();
            // The prefix length comes from iodiil.agynah(6); Substring throws
            // ArgumentOutOfRangeException if code is shorter, and int.Parse throws FormatException
            // for non-digits or OverflowException past int range.
            int value = int.Parse(code.Substring(0, iodiil.agynah(6)));
            int count = ranges.Count;
            for (int index = 0; index < count; index++)
            {
                // Each entry has one element (a single exact value) or two elements (an inclusive
                // low and high bound).
                int[] range = ranges[index];
                int low = range[0];
                if (value < low)
                {
                    // Ranges are sorted, so no later range can match.
                    return null;
                }

                // Example: for entry { 30 }, high becomes 30, so only the value 30 matches; for {
                // 10, 20 }, high is 20.
                int high = range.Length == 1 ? low : range[1];
                // Both bounds are inclusive, and because the first containing range wins, a later
                // overlapping range is reached only for values the earlier ones miss. Example with
                // { 10, 20 } then { 30 }: 25 passes the first low test, fails 25 <= 20, then hits
                // 25 < 30 and returns null.
                if (value <= high)
                {
                    return names[index];
                }
            }

            // Reached only when the value is at or above every low bound and above every high
            // bound.
            return null;
        }

        /// <summary>
        /// Adding through this method alone keeps ranges[i] and names[i] describing the same entry;
        /// Lookup relies on that shared index.
        /// </summary>
        private void Add(int[] range, string name)
        {
            ranges.Add(range);
            names.Add(name);
        }

        /// <summary>
        /// An empty ranges list serves as the "not yet loaded" marker, so the Add calls below run
        /// once per instance. The order of the calls is the order Lookup searches. A call that
        /// finds the table already filled returns at once.
        /// </summary>
        private void EnsureLoaded()
        {
            if (ranges.Count != 0)
            {
                return;
            }

            // The lower bound here is the literal 0, so a parsed negative value (a prefix that
            // starts with a minus sign) fails the first low-bound test and Lookup returns null
            // without scanning further.
            Add(new[] { 0, iodiil.agynah(144) }, iodiio.agynar("", 59137));

            // Bounds come from iodiil.agynah and names from iodiio.agynar, so the actual numbers
            // and names are fixed only when this method runs, not at declaration.
            Add(new[] { iodiil.agynah(113), iodiil.agynah(120) }, iodiio.agynar("", 62286));
            // This entry passes iodiio.agynar the same arguments as the first entry, so two
            // separate ranges can map to the same name; names need not be unique.
            Add(new[] { iodiil.agynah(5), iodiil.agynah(292) }, iodiio.agynar("", 59137));
            Add(new[] { iodiil.agynah(3695), iodiil.agynah(4199) }, iodiio.agynar("", 57723));
            // From here on, most entries have one element and match a single exact value, as
            // computed on the `high` line of Lookup.
            Add(new[] { iodiil.agynah(4200) }, iodiio.agynar("", 57846));
            Add(new[] { iodiil.agynah(4203) }, iodiio.agynar("", 60705));

            Add(new[] { iodiil.agynah(4204) }, iodiio.agynar("", 58305));
            Add(new[] { iodiil.agynah(4206) }, iodiio.agynar("", 62387));
            Add(new[] { iodiil.agynah(2702), iodiil.agynah(2649) }, iodiio.agynar("", 63181));
            Add(new[] { iodiil.agynah(3344), iodiil.agynah(4547) }, iodiio.agynar("", 57735));
            Add(new[] { iodiil.agynah(4292), iodiil.agynah(4548) }, iodiio.agynar("", 61897));

            Add(new[] { iodiil.agynah(3300) }, iodiio.agynar("", 57497));
            Add(new[] { iodiil.agynah(4549) }, iodiio.agynar("", 63492));
            Add(new[] { iodiil.agynah(4236) }, iodiio.agynar("", 61511));
            Add(new[] { iodiil.agynah(4550) }, iodiio.agynar("", 57998));
            Add(new[] { iodiil.agynah(4551) }, iodiio.agynar("", 62361));

            Add(new[] { iodiil.agynah(4552) }, iodiio.agynar("", 59548));
            Add(new[] { iodiil.agynah(4553) }, iodiio.agynar("", 57711));
            Add(new[] { iodiil.agynah(2748) }, iodiio.agynar("", 61264));
            Add(new[] { iodiil.agynah(4554) }, iodiio.agynar("", 58204));
            Add(new[] { iodiil.agynah(4555) }, iodiio.agynar("", 58708));

            Add(new[] { iodiil.agynah(4556) }, iodiio.agynar("", 58954));
            Add(new[] { iodiil.agynah(3435) }, iodiio.agynar("", 57592));
            Add(new[] { iodiil.agynah(12) }, iodiio.agynar("", 61821));
            Add(new[] { iodiil.agynah(3350) }, iodiio.agynar("", 63681));
            Add(new[] { iodiil.agynah(3040) }, iodiio.agynar("", 60369));

            Add(new[] { iodiil.agynah(2706), iodiil.agynah(4294) }, iodiio.agynar("", 57735));
            Add(new[] { iodiil.agynah(3555), iodiil.agynah(4557) }, iodiio.agynar("", 57669));
            Add(new[] { iodiil.agynah(4375) }, iodiio.agynar("", 57394));
            Add(new[] { iodiil.agynah(4558) }, iodiio.agynar("", 60042));
            Add(new[] { iodiil.agynah(4397) }, iodiio.agynar("", 62291));

            Add(new[] { iodiil.agynah(4262) }, iodiio.agynar("", 59977));
            Add(new[] { iodiil.agynah(4559) }, iodiio.agynar("", 62410));
            Add(new[] { iodiil.agynah(4560) }, iodiio.agynar("", 59444));
            Add(new[] { iodiil.agynah(4561), iodiil.agynah(4562) }, iodiio.agynar("", 63136));
            Add(new[] { iodiil.agynah(4563) }, iodiio.agynar("", 58500));

            Add(new[] { iodiil.agynah(3413) }, iodiio.agynar("", 63501));
            Add(new[] { iodiil.agynah(3309), iodiil.agynah(4564) }, iodiio.agynar("", 63111));
            Add(new[] { iodiil.agynah(4565) }, iodiio.agynar("", 58415));
            Add(new[] { iodiil.agynah(4566) }, iodiio.agynar("", 60429));
            Add(new[] { iodiil.agynah(4567) }, iodiio.agynar("", 61360));

            Add(new[] { iodiil.agynah(2478), iodiil.agynah(4568) }, iodiio.agynar("", 60605));
            Add(new[] { iodiil.agynah(4569) }, iodiio.agynar("", 61539));
            Add(new[] { iodiil.agynah(4570) }, iodiio.agynar("", 63516));
            Add(new[] { iodiil.agynah(4571) }, iodiio.agynar("", 60420));
            Add(new[] { iodiil.agynah(4572) }, iodiio.agynar("", 60152));

            Add(new[] { iodiil.agynah(4573) }, iodiio.agynar("", 58983));
            Add(new[] { iodiil.agynah(3083) }, iodiio.agynar("", 60449));
            Add(new[] { iodiil.agynah(4574) }, iodiio.agynar("", 57683));
            Add(new[] { iodiil.agynah(4575) }, iodiio.agynar("", 63532));
            Add(new[] { iodiil.agynah(4576) }, iodiio.agynar("", 59724));

            Add(new[] { iodiil.agynah(4577) }, iodiio.agynar("", 61931));
            Add(new[] { iodiil.agynah(3347) }, iodiio.agynar("", 60272));
            Add(new[] { iodiil.agynah(3025) }, iodiio.agynar("", 60416));
            Add(new[] { iodiil.agynah(4578) }, iodiio.agynar("", 57499));
            Add(new[] { iodiil.agynah(4579) }, iodiio.agynar("", 60990));

            Add(new[] { iodiil.agynah(4580) }, iodiio.agynar("", 58802));
            Add(new[] { iodiil.agynah(4581) }, iodiio.agynar("", 57919));
            Add(new[] { iodiil.agynah(4582), iodiil.agynah(4583) }, iodiio.agynar("", 62774));
            Add(new[] { iodiil.agynah(4584), iodiil.agynah(4585) }, iodiio.agynar("", 59563));
            Add(new[] { iodiil.agynah(3290), iodiil.agynah(4586) }, iodiio.agynar("", 59509));

            Add(new[] { iodiil.agynah(4587) }, iodiio.agynar("", 58420));
            Add(new[] { iodiil.agynah(4588), iodiil.agynah(4589) }, iodiio.agynar("", 63598));
            Add(new[] { iodiil.agynah(4590) }, iodiio.agynar("", 57897));
            Add(new[] { iodiil.agynah(3353) }, iodiio.agynar("", 62959));
            Add(new[] { iodiil.agynah(4591) }, iodiio.agynar("", 58078));

            Add(new[] { iodiil.agynah(4592) }, iodiio.agynar("", 58322));
            Add(new[] { iodiil.agynah(4593) }, iodiio.agynar("", 58583));
            Add(new[] { iodiil.agynah(4594) }, iodiio.agynar("", 62311));
            Add(new[] { iodiil.agynah(3363) }, iodiio.agynar("", 59721));
            Add(new[] { iodiil.agynah(4595) }, iodiio.agynar("", 60794));

            Add(new[] { iodiil.agynah(4596), iodiil.agynah(4597) }, iodiio.agynar("", 61736));
            Add(new[] { iodiil.agynah(4598) }, iodiio.agynar("", 58382));
            Add(new[] { iodiil.agynah(4599), iodiil.agynah(2600) }, iodiio.agynar("", 60517));
            Add(new[] { iodiil.agynah(2601) }, iodiio.agynar("", 61795));
            Add(new[] { iodiil.agynah(4600) }, iodiio.agynar("", 57617));

            Add(new[] { iodiil.agynah(3559) }, iodiio.agynar("", 57498));
            Add(new[] { iodiil.agynah(4601) }, iodiio.agynar("", 62094));
            Add(new[] { iodiil.agynah(4602) }, iodiio.agynar("", 60995));
            Add(new[] { iodiil.agynah(4603) }, iodiio.agynar("", 60794));
            Add(new[] { iodiil.agynah(3172) }, iodiio.agynar("", 57479));

            Add(new[] { iodiil.agynah(4604) }, iodiio.agynar("", 57498));
            Add(new[] { iodiil.agynah(4605) }, iodiio.agynar("", 60222));
            // Two-element and one-element entries are mixed freely; Lookup tells them apart only
            // by array length, so an array of three or more elements would use only its first two
            // values.
            Add(new[] { iodiil.agynah(4606), iodiil.agynah(4607) }, iodiio.agynar("", 61084));
            Add(new[] { iodiil.agynah(4246), iodiil.agynah(4608) }, iodiio.agynar("", 58942));
            Add(new[] { iodiil.agynah(4609), iodiil.agynah(4610) }, iodiio.agynar("", 61374));

            Add(new[] { iodiil.agynah(3560) }, iodiio.agynar("", 62705));
            Add(new[] { iodiil.agynah(3564) }, iodiio.agynar("", 57384));
            Add(new[] { iodiil.agynah(4611) }, iodiio.agynar("", 58820));
            Add(new[] { iodiil.agynah(3565) }, iodiio.agynar("", 57665));
            Add(new[] { iodiil.agynah(3570) }, iodiio.agynar("", 62660));

            Add(new[] { iodiil.agynah(4612) }, iodiio.agynar("", 61202));
            Add(new[] { iodiil.agynah(4613), iodiil.agynah(3572) }, iodiio.agynar("", 62266));
            Add(new[] { iodiil.agynah(3573), iodiil.agynah(4614) }, iodiio.agynar("", 57579));
            Add(new[] { iodiil.agynah(4212) }, iodiio.agynar("", 60672));
            Add(new[] { iodiil.agynah(3382) }, iodiio.agynar("", 60186));

            Add(new[] { iodiil.agynah(2650) }, iodiio.agynar("", 63212));
            Add(new[] { iodiil.agynah(4615) }, iodiio.agynar("", 62722));
            Add(new[] { iodiil.agynah(4616) }, iodiio.agynar("", 59447));
            Add(new[] { iodiil.agynah(4617) }, iodiio.agynar("", 59347));
            Add(new[] { iodiil.agynah(4618) }, iodiio.agynar("", 59467));

            Add(new[] { iodiil.agynah(3826), iodiil.agynah(2865) }, iodiio.agynar("", 61778));
            Add(new[] { iodiil.agynah(4619), iodiil.agynah(3152) }, iodiio.agynar("", 57581));
            Add(new[] { iodiil.agynah(4620), iodiil.agynah(2887) }, iodiio.agynar("", 57998));
            Add(new[] { iodiil.agynah(2893) }, iodiio.agynar("", 60108));
            // This is the final entry, so a value that passes every low-bound test but exceeds
            // this entry's bound falls through to the null return at the end of Lookup.
            Add(new[] { iodiil.agynah(2896) }, iodiio.agynar("", 57864));
        }

        /// <summary>
        /// Each element is a one- or two-item int array read by Lookup as { exact } or { low, high
        /// }.
        /// </summary>
        private List<int[]> ranges = new List<int[]>();
        /// <summary>
        /// Holds names in the same order as ranges; the two lists always have equal counts because
        /// only Add appends to them.
        /// </summary>
        private List<string> names = new List<string>();
    }
}
