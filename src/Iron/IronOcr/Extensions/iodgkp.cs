/*
 * Abstract base for writers that emit fixed byte sequences into a stream, with seven boolean flags
 * choosing which optional sequences appear. Each instance holds an iodgkv reference and an iodgiw
 * helper built from that reference and an iodgfn. The helper is rebuilt or updated whenever either
 * input changes, so it never keeps an old one. Derived classes supply the two abstract
 * stream-writing hooks, and some also override xrmycy and call iodgkv.ritapr to write text between
 * fixed sequences.
 */
using System.IO;

namespace IronOcr.Extensions;

internal abstract class iodgkp : iodgfh, iodgia, iodggd
{
    public static readonly byte[] gxxxau;
    public static readonly byte[] gxxxav;
    public static readonly byte[] gxxxaw;
    public static readonly byte[] gxxxax;
    public const double gxxxal = 20.0;
    private bool gxxxay;
    private bool gxxxaz;
    private bool gxxxba;
    private bool gxxxbb;
    private bool gxxxbc;
    private iodgiw gxxxbd;
    private bool gxxxbe;
    private bool gxxxbf;
    private static readonly byte[] gxxxam;
    private static readonly byte[] gxxxan;
    private static readonly byte[] gxxxao;
    private static readonly byte[] gxxxap;
    private static readonly byte[] gxxxaq;
    private static readonly byte[] gxxxar;
    private static readonly byte[] gxxxas;
    private static readonly byte[] gxxxat;
    protected iodgkv gxxxbg;

    protected iodgkp(iodgkv ahnn)
        : this(ahnn, new iodgfn())
    {
    }

    /// <summary>
    /// Assigns gxxxbg before constructing gxxxbd, because the helper is built from it. The
    /// reference may be null, since every constructor of the derived classes here can pass null.
    /// </summary>
    protected iodgkp(iodgkv ahno, iodgfn ahnp)
        : base(string.Empty, ahnp)
    {
        gxxxbg = ahno;
        gxxxbd = new iodgiw(gxxxbg, ahnp);
    }

    protected abstract void xhomjz(Stream blmb);

    /// <summary>
    /// Writes gxxxax and gxxxan unconditionally, then one optional sequence per flag in a fixed
    /// order: gxxxaz, gxxxba, gxxxbb, gxxxbc.
    /// </summary>
    private void xhomjc(Stream ahnq)
    {
        ahnq.Write(gxxxax, iodiil.agynah(1), gxxxax.Length);
        ahnq.Write(gxxxan, iodiil.agynah(1), gxxxan.Length);
        if (gxxxaz)
        {
            ahnq.Write(gxxxao, iodiil.agynah(1), gxxxao.Length);
        }

        if (gxxxba)
        {
            ahnq.Write(gxxxap, iodiil.agynah(1), gxxxap.Length);
        }

        if (gxxxbb)
        {
            ahnq.Write(gxxxar, iodiil.agynah(1), gxxxar.Length);
        }

        if (gxxxbc)
        {
            ahnq.Write(gxxxas, iodiil.agynah(1), gxxxas.Length);
        }
    }

    private void xhomjd(Stream ahnr)
    {
        ahnr.Write(gxxxau, iodiil.agynah(1), gxxxau.Length);
    }

    private void xhomje(Stream ahns)
    {
        ahns.Write(gxxxax, iodiil.agynah(1), gxxxax.Length);
        ahns.Write(gxxxaw, iodiil.agynah(1), gxxxaw.Length);
        ahns.Write(gxxxaq, iodiil.agynah(1), gxxxaq.Length);
    }

    /// <summary>
    /// With gxxxay set, gxxxaw and gxxxam come before gxxxau; otherwise only gxxxau is written.
    /// </summary>
    private void xhomjf(Stream ahnt)
    {
        if (gxxxay)
        {
            ahnt.Write(gxxxaw, iodiil.agynah(1), gxxxaw.Length);
            ahnt.Write(gxxxam, iodiil.agynah(1), gxxxam.Length);
        }

        ahnt.Write(gxxxau, iodiil.agynah(1), gxxxau.Length);
    }

    private void xhomjh(Stream ahnv)
    {
        ahnv.Write(gxxxaw, iodiil.agynah(1), gxxxaw.Length);
        ahnv.Write(gxxxau, iodiil.agynah(1), gxxxau.Length);
    }

    public override bool xhomju()
    {
        return iodiil.agynah(1) != 0;
    }

    public bool xhomji()
    {
        return gxxxay;
    }

    public bool xhomjj()
    {
        return gxxxaz;
    }

    public bool xhomjk()
    {
        return gxxxba;
    }

    public bool xhomjl()
    {
        return gxxxbb;
    }

    public bool xhomjm()
    {
        return gxxxbc;
    }

    public bool xhomjn()
    {
        return gxxxbe;
    }

    public bool xhomjo()
    {
        return gxxxbf;
    }

    public void xhomjp(bool ahnw)
    {
        gxxxay = ahnw;
    }

    public void xhomjq(bool ahnx)
    {
        gxxxaz = ahnx;
    }

    public void xhomjr(bool ahny)
    {
        gxxxba = ahny;
    }

    public void xhomjs(bool ahnz)
    {
        gxxxbb = ahnz;
    }

    public void xhomjt(bool ahoa)
    {
        gxxxbc = ahoa;
    }

    public void xhomjv(bool blhc)
    {
        gxxxbe = blhc;
    }

    public void xhomjw(bool blhn)
    {
        gxxxbf = blhn;
    }

    /// <summary>
    /// Passes the new reference to the existing helper instead of rebuilding it, so both point at
    /// the same object.
    /// </summary>
    public void xhomjx(iodgkv blhy)
    {
        gxxxbg = blhy;
        gxxxbd.xhomjx(gxxxbg);
    }

    /// <summary>
    /// Setting a new value replaces the helper, because iodgiw receives the value when it is
    /// constructed. gxxxbg must already be current, since the new helper is built from it.
    /// </summary>
    public override iodgfn qdxatu
    {
        set
        {
            base.qdxatu = value;
            gxxxbd = new iodgiw(gxxxbg, value);
        }
    }

    protected abstract void xhomka(Stream blmh);
}
