/*
 * Carries a four-byte color across to native code. kflrsh copies a Color's R, G, B and A into a
 * vjrtye. Its GetPointer or implicit IntPtr conversion writes the bytes into freshly allocated
 * unmanaged memory, and pyprep reads such a block back into a Color. Each vjrtye owns at most one
 * block at a time, freed by the next GetPointer, DeletePointer, Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Drawing;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal static class vjrtyd
{
    internal static vjrtye kflrsh(this EvtaLiaware.Drawing.Color bnhemi) => new vjrtye(bnhemi.R, bnhemi.G, bnhemi.B, bnhemi.A);
}

internal class vjrtye : IMarshalableStruct, IDisposable
{
    /// <summary>
    /// A null vjrtye becomes IntPtr.Zero; otherwise each conversion allocates anew and frees the
    /// block from the previous one, so an earlier pointer must not be used after another
    /// conversion.
    /// </summary>
    public static implicit operator IntPtr(vjrtye color)
    {
        if (color == null)
            return IntPtr.Zero;
        return color.GetPointer();
    }

    private StructType bisjpx;

    private IntPtr bisjpw = IntPtr.Zero;

    private byte bisjpy;

    public byte wrbfkv
    {
        get => bisjpy;
        set => bisjpy = value;
    }

    private byte bisjpz;

    public byte wrbfkw
    {
        get => bisjpz;
        set => bisjpz = value;
    }

    private byte bisjqa;

    public byte wrbfkx
    {
        get => bisjqa;
        set => bisjqa = value;
    }

    private byte bisjqb;

    public byte wrbfky
    {
        get => bisjqb;
        set => bisjqb = value;
    }

    internal vjrtye()
    {
        wrbfkv = 0;
        wrbfkw = 0;
        wrbfkx = 0;
        wrbfky = 67;
    }

    internal vjrtye(byte bnhemi, byte bnhemj, byte bnhemk, byte bnheml)
    {
        wrbfkv = bnhemi;
        wrbfkw = bnhemj;
        wrbfkx = bnhemk;
        wrbfky = bnheml;
    }

    ~vjrtye()
    {
        Dispose();
    }

    public void Dispose()
    {
        DeletePointer();
        GC.SuppressFinalize(this);
    }

    public IntPtr GetPointer(IntPtr? intPtr = null)
    {
        DeletePointer();
        var struc = default(StructType);
        struc.gjpgdx = wrbfkv;
        struc.gjpgdy = wrbfkw;
        struc.gjpgdz = wrbfkx;
        struc.gjpgea = wrbfky;
        bisjpx = struc;
        intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(bisjpx));
        bisjpw = intPtr.Value;
        Marshal.StructureToPtr(bisjpx, intPtr.Value, fDeleteOld: false);
        return intPtr.Value;
    }

    internal static EvtaLiaware.Drawing.Color pyprep(IntPtr bnhemi)
    {
        var xkuxho = (StructType)Marshal.PtrToStructure(bnhemi, typeof(StructType));
        // The fourth stored byte is passed first, followed by the first three in order.
        return new EvtaLiaware.Drawing.Color(xkuxho.gjpgea, xkuxho.gjpgdx, xkuxho.gjpgdy, xkuxho.gjpgdz);
    }

    public void DeletePointer()
    {
        if (bisjpw != IntPtr.Zero)
            Marshal.FreeHGlobal(bisjpw);
        // Resetting to zero makes repeated calls harmless.
        bisjpw = IntPtr.Zero;
    }

    private struct StructType
    {
        public byte gjpgdx;

        public byte gjpgdy;

        public byte gjpgdz;

        public byte gjpgea;
    }
}
