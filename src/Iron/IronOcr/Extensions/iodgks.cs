/*
 * Writer that overrides xrmycy to surround a stored string with fixed byte sequences, leaving both
 * abstract hooks empty. bpuljr picks which of two sequences follows the opening ones.
 */
using System.IO;

namespace IronOcr.Extensions;

internal sealed class iodgks : iodgkp
{
    private static readonly byte[] gxxxbk;
    private static readonly byte[] gxxxbl;
    private static readonly byte[] gxxxbm;
    private static readonly byte[] gxxxbn;
    private readonly string gxxxbo;
    private bool gxxxbp;

    /// <summary>
    /// A null argument skips the assignment, leaving gxxxbo at its default of null.
    /// </summary>
    public iodgks(string ahog)
        : base((iodgkv)null, new iodgfn())
    {
        if (ahog != null)
        {
            gxxxbo = ahog;
        }
    }

    protected override void xhomjz(Stream blme)
    {
    }

    protected override void xhomka(Stream blmk)
    {
    }

    public void bpuljr(bool ahoh)
    {
        gxxxbp = ahoh;
    }

    /// <summary>
    /// Order is gxxxbl, gxxxax, then gxxxbn if bpuljr last set true or gxxxbm otherwise, then
    /// gxxxaw, the text via ritapr, gxxxau and gxxxbk. gxxxbg must first be set through xhomjx,
    /// because the constructor passes null.
    /// </summary>
    public override void xrmycy(Stream blji)
    {
        blji.Write(gxxxbl, iodiil.agynah(1), gxxxbl.Length);
        blji.Write(gxxxax, iodiil.agynah(1), gxxxax.Length);
        if (gxxxbp)
        {
            blji.Write(gxxxbn, iodiil.agynah(1), gxxxbn.Length);
        }
        else
        {
            blji.Write(gxxxbm, iodiil.agynah(1), gxxxbm.Length);
        }

        blji.Write(gxxxaw, iodiil.agynah(1), gxxxaw.Length);
        gxxxbg.ritapr(blji, gxxxbo, iodiil.agynah(0) != 0, iodiil.agynah(1) != 0);
        blji.Write(gxxxau, iodiil.agynah(1), gxxxau.Length);
        blji.Write(gxxxbk, iodiil.agynah(1), gxxxbk.Length);
    }

    static iodgks()
    {
        gxxxbk = iodgfk.bdjutg(iodiio.agynar("", 59306));
        gxxxbl = iodgfk.bdjutg(iodiio.agynar("", 57799));
        gxxxbm = iodgfk.bdjutg(iodiio.agynar("", 60733));
        gxxxbn = iodgfk.bdjutg(iodiio.agynar("", 57447));
    }
}
