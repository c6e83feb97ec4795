/*
 * Builds one group of entries from nine names via isntqq, reshapes that group's entries and
 * records it in hyavqu. A single pass renames some entries and rewrites others that share a
 * prefix. It also remembers two special entries. After the pass, the two special entries are
 * merged into one, and a flag for a 64-bit operating system is added.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class iodcoh : iodcnz
    {
        public iodcoh(iodcqg aag) : base(aag) { }
        public override void yowfuf()
        {
            var names = new[]
            {
                ioddbf.ucsqxp(iodiio.agynar("", 59092), iodiil.agynah(869)), ioddbf.ucsqxp(iodiio.agynar("", 62836), iodiil.agynah(870)),
                ioddbf.ucsqxp(iodiio.agynar("", 60113), iodiil.agynah(871)), ioddbf.ucsqxp(iodiio.agynar("", 62864), iodiil.agynah(872)),
                ioddbf.ucsqxp(iodiio.agynar("", 59049), iodiil.agynah(873)), ioddbf.ucsqxp(iodiio.agynar("", 57469), iodiil.agynah(874)),
                ioddbf.ucsqxp(iodiio.agynar("", 63123), iodiil.agynah(875)), ioddbf.ucsqxp(iodiio.agynar("", 58457), iodiil.agynah(876)),
                ioddbf.ucsqxp(iodiio.agynar("", 60873), iodiil.agynah(877))
            };

            System.Collections.Generic.List<iodcqg> groups = isntqq(names, ioddbf.ucsqxp(iodiio.agynar("", 62457), iodiil.agynah(409)));
            // If isntqq yields no groups, nothing is recorded. Only the first group is used when
            // there are several.
            if (groups.Count <= 0)
            {
                return;
            }

            iodcqg group = groups[0];
            iodcqe primary = null;
            iodcqe secondary = null;

            System.Collections.Generic.List<iodcqe>.Enumerator enumerator = group.ulmgas.GetEnumerator();
            try
            {
                // Branches are exclusive, so an entry renamed by one branch is not tested by the
                // later ones in the same pass. Each entry's ffhexs must be non-null, because a
                // null value fails the equality test and then reaches StartsWith.
                while (enumerator.MoveNext())
                {
                    iodcqe entry = enumerator.Current;
                    if (entry.ffhexs == ioddbf.ucsqxp(iodiio.agynar("", 62296), iodiil.agynah(878)))
                    {
                        entry.ffhexs = ioddbf.ucsqxp(iodiio.agynar("", 58465), iodiil.agynah(879));
                    }
                    else if (entry.ffhexs.StartsWith(ioddbf.ucsqxp(iodiio.agynar("", 58479), iodiil.agynah(880))))
                    {
                        // Substring(2) always drops the first two characters, whatever the length
                        // of the matched prefix. The remainder is passed through iodcql.csihfv.
                        entry.ffhexs = iodcql.csihfv(entry.ffhexs.Substring(2));
                    }
                    else if (entry.ffhexs == ioddbf.ucsqxp(iodiio.agynar("", 61514), iodiil.agynah(881)))
                    {
                        // If several entries match, the last one wins for both primary and
                        // secondary.
                        primary = entry;
                    }
                    else if (entry.ffhexs == ioddbf.ucsqxp(iodiio.agynar("", 63121), iodiil.agynah(882)))
                    {
                        secondary = entry;
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }

            if (primary != null)
            {
                primary.ffhexs = ioddbf.ucsqxp(iodiio.agynar("", 57788), iodiil.agynah(883));
                // Convert.ToString turns a null value into an empty string. Example: primary value
                // 5 and secondary value 3 give "5", then the separator, then "3".
                string combined = System.Convert.ToString(primary.ffhext);
                if (secondary != null)
                {
                    combined = string.Concat(combined, ioddbf.ucsqxp(iodiio.agynar("", 63569), iodiil.agynah(884)), System.Convert.ToString(secondary.ffhext));
                }
                primary.ffhext = combined;
            }

            // Removal waits until the loop has ended, because changing a List while its enumerator
            // is active makes the next MoveNext throw. The secondary entry is dropped even when no
            // primary was found, so its value is then lost.
            if (secondary != null)
            {
                group.ulmgas.Remove(secondary);
            }

            // The flag is added to the group before the group is recorded, so it is stored
            // together with the reshaped entries.
            group.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 58315), iodiil.agynah(885)), System.Environment.Is64BitOperatingSystem);
            hyavqu.qryabn(ioddbf.ucsqxp(iodiio.agynar("", 57932), iodiil.agynah(886)), group);
        }
    }
}
