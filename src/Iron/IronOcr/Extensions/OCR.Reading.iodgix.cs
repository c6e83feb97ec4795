/*
 * Keeps a list of entries, seeded with one in the constructor, and maps an entry to its position
 * in that list, appending it when no equal entry is present.
 */
namespace IronOcr.Extensions
{
  using System;
  using System.Collections;
  using System.IO;

  internal sealed class iodgix : iodgid, iodgib, iodgia, iodggd
  {
    private static readonly byte[] firstMarker = iodgfk.bdjutg(iodiio.agynar("range 'txt'", 57434));
    private static readonly byte[] secondMarker = iodgfk.bdjutg(iodiio.agynar("range 'html'", 59755));
    private readonly ArrayList entries = new ArrayList();
    public static readonly byte[] irxjvi = iodgfk.bdjutg(iodiio.agynar("range 'ocr'", 58494));

    public iodgix(iodgkv owner)
      : base(owner)
    {
      this.entries.Add((object) new iodgiw(irxjpl, iodiil.agynah(1)));
    }

    public int srgshw(iodgiw entry)
    {
      // An iodgiy argument is wrapped in a new iodgiw built with irxjpl before comparing.
      iodgiy source = (object) entry as iodgiy;
      if (source != null)
        entry = new iodgiw(irxjpl, (iodgfn) source);
      int found = -1;
      int index = iodiil.agynah(1);
      // The scan keeps going after a match, so found ends as the last matching index.
      while (index < this.entries.Count)
      {
        if (this.entries[index].Equals((object) entry))
          found = index;
        index += iodiil.agynah(0);
      }
      // With no match, the entry is appended, so its index is the count before the add; a list of
      // 3 returns 3.
      if (found == -1)
      {
        found = this.entries.Count;
        this.entries.Add((object) entry);
      }
      return found;
    }

    public override void xrmycy(Stream blit)
    {
    }
  }
}
