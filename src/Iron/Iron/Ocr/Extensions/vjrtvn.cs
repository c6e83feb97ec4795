/*
 * Holds one image object in the layout read and written by vjrtvo: page index and object number,
 * image byte count and buffer pointer, and bounding-box edges (left, right, top, bottom). It also
 * carries scale, translate, rotation, matrix A to F, the source transform, width and height, a
 * transparency flag, and the rdvghx flag that governs freeing. Field declaration order sets the
 * marshaled memory layout, so reordering fields changes what native code reads.
 */
using System;

namespace Iron.Ocr.Extensions;

internal struct vjrtvn
{
    internal uint rdvggy;

    internal uint rdvggz;

    internal int rdvgha;

    internal nint rdvghb;

    internal double rdvghc;

    internal double rdvghd;

    internal double rdvghe;

    internal double rdvghf;

    internal double rdvghg;

    internal double rdvghh;

    internal double rdvghi;

    internal double rdvghj;

    internal double rdvghk;

    internal double rdvghl;

    internal double rdvghm;

    internal double rdvghn;

    internal double rdvgho;

    internal double rdvghp;

    internal double rdvghq;

    internal int rdvghr;

    internal int rdvghs;

    internal int rdvght;

    internal int rdvghu;

    internal int rdvghv;

    internal int rdvghw;

    internal int rdvghx;

    internal double rdvghy;

    internal double rdvghz;

    internal double rdvgia;

    internal double rdvgib;

    internal double rdvgic;

    /// <summary>
    /// These values apply only under new vjrtvn(); default(vjrtvn) leaves every field zero. rdvghx
    /// starts at 1, and the scale fields use a different xybvfl argument from the other doubles.
    /// </summary>
    public vjrtvn()
    {
        rdvghr = 0;
        rdvghs = 0;
        rdvght = 0;
        rdvghu = 0;
        rdvghv = 0;
        rdvggy = 0;
        rdvggz = 0;
        rdvgha = 0;
        rdvghb = IntPtr.Zero;
        rdvghc = vjruap.xybvfl(1);
        rdvghd = vjruap.xybvfl(1);
        rdvghe = vjruap.xybvfl(1);
        rdvghf = vjruap.xybvfl(1);
        rdvghg = vjruap.xybvfl(23);
        rdvghh = vjruap.xybvfl(23);
        rdvghi = vjruap.xybvfl(1);
        rdvghj = vjruap.xybvfl(1);
        rdvghk = vjruap.xybvfl(1);
        rdvghy = vjruap.xybvfl(23);
        rdvghz = vjruap.xybvfl(23);
        rdvgia = vjruap.xybvfl(1);
        rdvgib = vjruap.xybvfl(1);
        rdvgic = vjruap.xybvfl(1);
        rdvghl = vjruap.xybvfl(1);
        rdvghm = vjruap.xybvfl(1);
        rdvghn = vjruap.xybvfl(1);
        rdvgho = vjruap.xybvfl(1);
        rdvghp = vjruap.xybvfl(1);
        rdvghq = vjruap.xybvfl(1);
        rdvghx = 1;
        rdvghw = 0;
    }
}
