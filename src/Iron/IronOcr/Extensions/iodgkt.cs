/*
 * Writer whose xhomjz emits one fixed byte sequence and whose xhomka writes a small array built at
 * call time.
 */
using System.IO;

namespace IronOcr.Extensions;

internal sealed class iodgkt : iodgkp
{
    private static readonly byte[] gxxxbq = iodgfk.bdjutg(iodiio.agynar("", 61103));

    public iodgkt()
        : base((iodgkv)null)
    {
    }

    public iodgkt(iodgfn ahoi)
        : base((iodgkv)null, ahoi)
    {
    }

    public iodgkt(iodgkv ahoj)
        : base(ahoj)
    {
    }

    public iodgkt(iodgkv ahok, iodgfn ahol)
        : base(ahok, ahol)
    {
    }

    protected override void xhomjz(Stream blmf)
    {
        blmf.Write(gxxxbq, iodiil.agynah(1), gxxxbq.Length);
    }

    /// <summary>
    /// The array's size, the index and the stored value all come from iodiil.agynah. One element is
    /// set, then the whole array is written.
    /// </summary>
    protected override void xhomka(Stream blml)
    {
        byte[] array = new byte[iodiil.agynah(0)];
        array[iodiil.agynah(1)] = (byte)iodiil.agynah(143);
        blml.Write(array, iodiil.agynah(1), array.Length);
    }
}
