/*
 * Writes a list of child nodes and a list of entries to a stream in two passes. Callers register
 * entries with xrmycx, which returns a one-based position, and can remove them with xrmycw;
 * children are kept in a separate list. xrmycz writes a bracketed block holding each child
 * (through iodgkh.xrmycz) and each entry's own output. It then writes a second bracketed block
 * that lists the entries again, each built from okqjwx, okqjwz and fixed tag bytes. irxjpl.ritapz
 * is called after each child and entry and at several points in between, and all instances share
 * the tag byte arrays built by the static constructor.
 */
using System.Collections;
using System.IO;

namespace IronOcr.Extensions {

    /// <summary>
    /// Holds two ordered lists: entries, whose positions are the numbers xrmycx reports, and
    /// children, which xrmycz writes ahead of the entries.
    /// </summary>
    internal sealed class iodgkg : iodgid, iodgib, iodgia, iodggd {
        /// <summary>
        /// The four tag arrays are static readonly and filled once by the static constructor, so
        /// every instance writes the same tag bytes.
        /// </summary>
        private static readonly byte[] entryTag;
        private static readonly byte[] nameTag;
        private static readonly byte[] childTag;
        private static readonly byte[] openTag;
        /// <summary>
        /// Order matters here. The number xrmycx returns for an entry is its index plus one, and
        /// xrmycz writes entries in this order, so removing an entry shifts the position of every
        /// later one.
        /// </summary>
        private readonly ArrayList entries;
        /// <summary>
        /// xrmycz casts each element to iodgkh, so an element of any other type throws
        /// InvalidCastException while the list is being written.
        /// </summary>
        private readonly ArrayList children;

        /// <summary>
        /// Both lists start empty, so calling xrmycz on a new instance writes only the bracketing,
        /// the tags and the ritapz calls.
        /// </summary>
        public iodgkg(iodgkv owner) : base(owner)
        {
            entries = new ArrayList();
            children = new ArrayList();
        }

        /// <summary>
        /// Removing an entry moves every later entry down one place, so numbers xrmycx handed out
        /// earlier for those entries no longer match their positions.
        /// </summary>
        public void xrmycw(iodgkd entry)
        {
            // ArrayList.IndexOf compares with Equals and returns -1 when the entry is not in the
            // list.
            int index = entries.IndexOf(entry);

            if (index >= iodiil.agynah(1))
            {
                entries.RemoveAt(index);
            }
        }

        /// <summary>
        /// Returns the entry's one-based position and adds the entry if it is absent, so
        /// registering the same entry twice never creates a duplicate. Example: with three entries,
        /// a new entry is appended and 4 is returned; passing the second entry again returns 1 + 1
        /// = 2 and leaves the list unchanged.
        /// </summary>
        public int xrmycx(iodgkd entry)
        {
            if (entries.Contains(entry))
            {
                return entries.IndexOf(entry) + 1;
            }

            // After Add the entry is last, so Count equals its zero-based index plus one, which
            // matches the one-based number returned for entries already in the list.
            entries.Add(entry);
            return entries.Count;
        }

        /// <summary>
        /// Writes nothing; all output for this class comes from xrmycz.
        /// </summary>
        public override void xrmycy(Stream output)
        {
        }

        /// <summary>
        /// Writes the whole structure in one call. Both lists are read directly, not copied, so all
        /// entries and children must be added before this runs, and they must not change while it
        /// runs. The caller owns the stream.
        /// </summary>
        public void xrmycz(Stream output)
        {
            // Both indexes are set inside the step loops below, before the loops that walk the
            // lists read them.
            int childIndex = default(int);
            int entryIndex = default(int);
            // Opens the first bracket, which the irxjph write after the entry loop closes.
            output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);

            // Each turn XORs the state with a fixed value, and the sum selects a step. One step
            // writes openTag, one calls irxjpl.ritapz and one sets childIndex. The loop ends only
            // at the step that sets reachedBody.
            int state = iodigw.wwxswa(113);
            bool reachedBody = false;
            while (!reachedBody)
            {
                state ^= iodiil.agynah(2818);
                switch (state + 181)
                {
                    case 0:
                        {
                            output.Write(openTag, iodiil.agynah(1), openTag.Length);
                            state = -6;
                            break;
                        }

                    case 1:
                        {
                            childIndex = iodiil.agynah(1);
                            state = iodcmd.koaiqi(107);
                            break;
                        }

                    case 2:
                        {
                            irxjpl.ritapz(output);
                            state = -5;
                            break;
                        }

                    case 3:
                        {
                            state = -7;
                            break;
                        }

                    case 4:
                        {
                            reachedBody = true;
                            break;
                        }

                    default:
                        {
                            state = iodigw.wwxswa(113);
                            break;
                        }
                }
            }

            // Each child writes its own bracketed block through iodgkh.xrmycz, and an
            // irxjpl.ritapz call on the same stream follows it.
            for (; childIndex < children.Count; childIndex += iodiil.agynah(0))
            {
                ((iodgkh)children[childIndex]).xrmycz(output);
                irxjpl.ritapz(output);
            }

            // Entries are written in list order, which is the same order that fixes the numbers
            // xrmycx returned.
            for (int i = iodiil.agynah(1); i < entries.Count; i += iodiil.agynah(0))
            {
                iodgkd entry = (iodgkd)entries[i];
                // The entry receives the value of irxjpl.ritapx() just before it writes itself.
                // Whatever it stores therefore reflects irxjpl before the entry's own bytes and
                // the ritapz call that follows.
                entry.okqjxe(irxjpl.ritapx());
                entry.xrmycz(output);
                irxjpl.ritapz(output);
            }

            // Closes the bracket opened at the top of this method.
            output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);

            // Writes the header of the second section. Its steps write childTag, make two
            // irxjpl.ritapz calls, write the irxjpk opening that the method's last irxjph closes,
            // and reset entryIndex for the listing loop. The loop ends at the step that sets
            // headerDone.
            int marker = iodiil.agynah(0);
            bool headerDone = false;
            while (!headerDone)
            {
                marker ^= iodiil.agynah(2636);
                switch (marker)
                {
                    case 187:
                        {
                            irxjpl.ritapz(output);
                            marker = 3;
                            break;
                        }

                    case 188:
                        {
                            output.Write(childTag, iodiil.agynah(1), childTag.Length);
                            marker = 7;
                            break;
                        }

                    case 189:
                        {
                            irxjpl.ritapz(output);
                            marker = 2;
                            break;
                        }

                    case 190:
                        {
                            // This bracket stays open for the whole entry listing and is closed by
                            // the irxjph write at the end of the method.
                            output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
                            marker = 0;
                            break;
                        }

                    case 191:
                        {
                            entryIndex = iodiil.agynah(1);
                            marker = 125;
                            break;
                        }

                    case 192:
                        {
                            marker = iodiil.agynah(156);
                            break;
                        }

                    case 193:
                        {
                            headerDone = true;
                            break;
                        }

                    default:
                        {
                            marker = iodiil.agynah(0);
                            break;
                        }
                }
            }

            // Lists every entry a second time. Each pass opens its own irxjpk bracket, writes the
            // entry's parts and closes the bracket with irxjph before entryIndex advances.
            while (entryIndex < entries.Count)
            {
                output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
                // Each step writes one part of the entry's record: the okqjwx value, the okqjwz
                // value and a fixed value, each turned into bytes by cqxeeu; the iodgkd.irxjvz and
                // irxjvx bytes; entryTag and nameTag; and one irxjpl.ritapz call. The only exit is
                // the step that advances entryIndex.
                int part = iodiil.agynah(151);
                bool entryDone = false;
                while (!entryDone)
                {
                    part ^= iodiil.agynah(2819);
                    switch (part)
                    {
                        case 190:
                            {
                                // cqxeeu turns the number into bytes before it is written, and it
                                // formats every numeric part of the record the same way.
                                byte[] bytes = cqxeeu(((iodgkd)entries[entryIndex]).okqjwx());
                                output.Write(bytes, iodiil.agynah(1), bytes.Length);
                                part = 125;
                                break;
                            }

                        case 191:
                            {
                                part = 7;
                                break;
                            }

                        case 192:
                            {
                                output.Write(iodgkd.irxjvz, iodiil.agynah(1), iodgkd.irxjvz.Length);
                                part = 124;
                                break;
                            }

                        case 193:
                            {
                                output.Write(entryTag, iodiil.agynah(1), entryTag.Length);
                                part = 127;
                                break;
                            }

                        case 194:
                            {
                                irxjpl.ritapz(output);
                                part = 112;
                                break;
                            }

                        case 195:
                            {
                                byte[] bytes = cqxeeu(iodiil.agynah(1));
                                output.Write(bytes, iodiil.agynah(1), bytes.Length);
                                part = 120;
                                break;
                            }

                        case 196:
                            {
                                byte[] bytes = cqxeeu(((iodgkd)entries[entryIndex]).okqjwz());
                                output.Write(bytes, iodiil.agynah(1), bytes.Length);
                                part = 126;
                                break;
                            }

                        case 197:
                            {
                                output.Write(nameTag, iodiil.agynah(1), nameTag.Length);
                                part = 123;
                                break;
                            }

                        case 198:
                            {
                                // Closes the per-entry bracket opened just before this step loop.
                                output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
                                part = 122;
                                break;
                            }

                        case 199:
                            {
                                output.Write(iodgkd.irxjvx, iodiil.agynah(1), iodgkd.irxjvx.Length);
                                part = 6;
                                break;
                            }

                        case 200:
                            {
                                // entryIndex advances only here, so the outer while loop ends only
                                // if this step is reached once for every entry.
                                entryIndex += iodiil.agynah(0);
                                entryDone = true;
                                break;
                            }

                        default:
                            {
                                part = iodiil.agynah(151);
                                break;
                            }
                    }
                }
            }

            // Closes the section bracket opened in the header loop; the final ritapz call comes
            // after the last byte is written.
            output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
            irxjpl.ritapz(output);
        }

        /// <summary>
        /// Builds the four tag byte arrays once, before any instance can write. entryTag is set
        /// directly, and the other three are set inside the selector loop.
        /// </summary>
        static iodgkg()
        {
            entryTag = iodgfk.bdjutg(iodiio.agynar("", 58410));
            int selector = iodigw.wwxswa(113);
            int route = iodiil.agynah(308);
            int probe = default(int);
            int next = 1;
            // Four counters drive this loop. next picks a phase, probe and route move between
            // phases through fixed XORs, and selector decides which tag to build. The constructor
            // returns only from the selector's exit case.
            while (true)
            {
                switch (next)
                {
                    case 0:
                        {
                            selector ^= iodiil.agynah(57);
                            route = iodiil.agynah(50);
                            probe = 117;
                            next = 2;
                            break;
                        }

                    case 1:
                        {
                            route ^= iodiil.agynah(57);
                            probe = iodiil.agynah(9);
                            next = 2;
                            break;
                        }

                    case 2:
                        {
                            probe ^= iodiil.agynah(2818);
                            switch (probe - 191)
                            {
                                case 0:
                                    {
                                        next = 3;
                                        break;
                                    }

                                case 1:
                                    {
                                        probe = 119;
                                        break;
                                    }

                                case 2:
                                    {
                                        route = iodiil.agynah(50);
                                        probe = 117;
                                        break;
                                    }

                                case 3:
                                    {
                                        next = 1;
                                        break;
                                    }

                                default:
                                    {
                                        probe = iodiil.agynah(9);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 3:
                        {
                            switch (route - 189)
                            {
                                case 0:
                                    {
                                        route = 9;
                                        next = 1;
                                        break;
                                    }

                                case 1:
                                    {
                                        next = 4;
                                        break;
                                    }

                                case 2:
                                    {
                                        selector = iodigw.wwxswa(113);
                                        route = iodiil.agynah(308);
                                        next = 1;
                                        break;
                                    }

                                case 3:
                                    {
                                        next = 0;
                                        break;
                                    }

                                default:
                                    {
                                        probe = iodiil.agynah(283);
                                        next = 2;
                                        break;
                                    }
                            }

                            break;
                        }

                    default:
                        {
                            switch (selector)
                            {
                                case -185:
                                    {
                                        selector = -13;
                                        next = 0;
                                        break;
                                    }

                                case -184:
                                    {
                                        nameTag = iodgfk.bdjutg(iodiio.agynar("", 59077));
                                        selector = Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.wqdtgw(120);
                                        next = 0;
                                        break;
                                    }

                                case -183:
                                    {
                                        childTag = iodgfk.bdjutg(iodiio.agynar("", 62943));
                                        selector = -2;
                                        next = 0;
                                        break;
                                    }

                                case -182:
                                    {
                                        openTag = iodgfk.bdjutg(iodiio.agynar("", 61033));
                                        selector = -1;
                                        next = 0;
                                        break;
                                    }

                                case -181:
                                    {
                                        return;
                                    }

                                default:
                                    {
                                        route = 11;
                                        next = 1;
                                        break;
                                    }
                            }

                            break;
                        }
                }
            }
        }
    }
}
