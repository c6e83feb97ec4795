/*
 * Lays out a second native struct of uints, doubles, ints, floats and two pointer fields, with
 * declaration order fixing the marshaled layout. The float fields are seeded through xybvfk and
 * the doubles through xybvfl, matching their types.
 */
using System;

namespace Iron.Ocr.Extensions;

internal struct vjrtvs
{
    internal uint xewrni;

    internal uint xewrnj;

    internal double xewrnk;

    internal double xewrnl;

    internal double xewrnm;

    internal double xewrnn;

    internal double xewrno;

    internal double xewrnp;

    internal double xewrnq;

    internal double xewrnr;

    internal double xewrns;

    internal double xewrnt;

    internal double xewrnu;

    internal double xewrnv;

    internal double xewrnw;

    internal double xewrnx;

    internal uint xewrny;

    internal uint xewrnz;

    internal uint xewroa;

    internal uint xewrob;

    internal int xewroc;

    internal uint xewrod;

    internal uint xewroe;

    internal uint xewrof;

    internal uint xewrog;

    internal int xewroh;

    internal int xewroi;

    internal nint xewroj;

    internal int xewrok;

    internal int xewrol;

    internal float xewrom;

    internal int xewron;

    internal int xewroo;

    internal int xewrop;

    internal nint xewroq;

    internal float xewror;

    /// <summary>
    /// These defaults apply only under new vjrtvs(); default(vjrtvs) leaves every field zero,
    /// including xewrol, which is set to -1 here, and both pointer fields.
    /// </summary>
    public vjrtvs()
    {
        xewrni = 0;
        xewrnj = 0;
        xewrnk = vjruap.xybvfl(1);
        xewrnl = vjruap.xybvfl(1);
        xewrnm = vjruap.xybvfl(1);
        xewrnn = vjruap.xybvfl(1);
        xewrno = vjruap.xybvfl(23);
        xewrnp = vjruap.xybvfl(23);
        xewrnq = vjruap.xybvfl(1);
        xewrnr = vjruap.xybvfl(1);
        xewrns = vjruap.xybvfl(1);
        xewrnt = vjruap.xybvfl(1);
        xewrnu = vjruap.xybvfl(1);
        xewrnv = vjruap.xybvfl(1);
        xewrnw = vjruap.xybvfl(1);
        xewrnx = vjruap.xybvfl(1);
        xewrny = 0;
        xewrnz = 0;
        xewroa = 0;
        xewrob = 67;
        xewroc = 0;
        xewrod = 0;
        xewroe = 0;
        xewrof = 0;
        xewrog = 67;
        xewroh = 0;
        xewroi = 0;
        xewroj = IntPtr.Zero;
        xewrok = 1;
        xewrol = -1;
        xewrom = vjruap.xybvfk(6);
        xewron = 0;
        xewroo = 0;
        xewrop = 0;
        xewroq = 0;
        xewror = vjruap.xybvfk(0);
    }
}
