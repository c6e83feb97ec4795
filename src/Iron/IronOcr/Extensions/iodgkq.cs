/*
 * Concrete writer whose xhomjz emits one fixed byte sequence, built once per type, and whose
 * xhomka writes nothing. Its constructors only forward to the base, and the iodgkv reference
 * defaults to null.
 */
using System.IO;

namespace IronOcr.Extensions;

internal sealed class iodgkq : iodgkp
{
    private static readonly byte[] gxxxbh = iodgfk.bdjutg(iodiio.agynar("", 57760));

    public iodgkq()
        : base((iodgkv)null)
    {
    }

    public iodgkq(iodgfn ahob)
        : base((iodgkv)null, ahob)
    {
    }

    public iodgkq(iodgkv ahoc)
        : base(ahoc)
    {
    }

    public iodgkq(iodgkv ahod, iodgfn ahoe)
        : base(ahod, ahoe)
    {
    }

    protected override void xhomjz(Stream blmc)
    {
        blmc.Write(gxxxbh, iodiil.agynah(1), gxxxbh.Length);
    }

    protected override void xhomka(Stream blmi)
    {
    }
}
