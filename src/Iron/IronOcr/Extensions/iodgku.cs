/*
 * Writer built on iodgid that repeats one group: irxjzy six times, then irxjzz once.
 */
using System.IO;

namespace IronOcr.Extensions;

internal sealed class iodgku : iodgid, iodgib, iodgia, iodggd
{
    private static readonly byte[] irxjzy = iodgfk.bdjutg(iodiio.agynar("", 62216));

    private static readonly byte[] irxjzz = iodgfk.bdjutg(iodiio.agynar("", 60599));

    public iodgku(iodgkv ahom)
        : base(ahom)
    {
    }

    public override void xrmycy(Stream bljj)
    {
        // Groups repeat while i stays below 4. Starting from 0, that gives four groups and 28
        // writes, 24 of them irxjzy.
        for (int i = iodiil.agynah(0); i < 4; i++)
        {
            for (int j = iodiil.agynah(0); j < 6; j++)
            {
                bljj.Write(irxjzy, iodiil.agynah(1), irxjzy.Length);
            }

            bljj.Write(irxjzz, iodiil.agynah(1), irxjzz.Length);
        }
    }
}
