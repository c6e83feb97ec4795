/*
 * Wraps a native handle held together with an owner object and forwards queries about a chosen
 * level, or a level and element pair, to the native API that the owner exposes through cdibou.
 * Every public member first calls fopkmk and then checks for a zero handle. A zero handle skips
 * the native call and returns fallback values built from iodiil.agynah. Native results are turned
 * into booleans by an unsigned comparison, or wrapped as iodfps, iodfqc or iodfop values. Dispose
 * releases the handle through the same API.
 */
using System;
using System.Runtime.InteropServices;
namespace IronOcr.Extensions
{
    
    internal class iodfpp : iodfoo
    {
        /// <summary>
        /// Owner object: the native API used by every call, and the extra argument passed in
        /// ffchdr, are both read from it.
        /// </summary>
        protected readonly iodfpo jroazg;
        /// <summary>
        /// HandleRef pairs the raw handle with this wrapper, so the wrapper stays reachable for the
        /// length of each native call that receives it.
        /// </summary>
        protected readonly HandleRef jroazh;
        internal iodfpi cdibou
        {
            get
            {
                return jroazg.whcjew;
            }
        }
        internal iodfpp(iodfpo owner, nint handle)
        {
            this.jroazg = owner;
            this.jroazh = new HandleRef(this, handle);
        }
        public void ffchdl()
        {
            fopkmk();
            if (jroazh.Handle != IntPtr.Zero)
            {
                // With a zero handle, nothing happens after fopkmk.
                cdibou.idsasb(jroazh);
            }
        }
        public bool ffchdm(iodfot level)
        {
            fopkmk();
            if (jroazh.Handle == IntPtr.Zero)
            {
                return iodiil.agynah(1) != 0;
            }
            // The native int is cast to uint before comparing, so a negative native result counts
            // as larger than the constant.
            return (uint)cdibou.idsask(jroazh, level) > (uint)iodiil.agynah(1);
        }
        public bool ffchdn(iodfot level, iodfot element)
        {
            fopkmk();
            // If ffchdp reports true for this pair, the fallback constant is returned and element
            // is never queried; otherwise the result comes from ffchdm on element alone.
            if (ffchdp(level, element))
            {
                return iodiil.agynah(1) != 0;
            }
            return ffchdm(element);
        }
        public bool ffchdo(iodfot level)
        {
            fopkmk();
            if (jroazh.Handle == IntPtr.Zero)
            {
                return iodiil.agynah(1) != 0;
            }
            return (uint)cdibou.idsasi(this.jroazh, level) > (uint)iodiil.agynah(1);
        }
        public bool ffchdp(iodfot level, iodfot element)
        {
            fopkmk();
            if (jroazh.Handle == IntPtr.Zero)
            {
                return iodiil.agynah(1) != 0;
            }
            return (uint)cdibou.idsasj(this.jroazh, level, element) > (uint)iodiil.agynah(1);
        }
        public DynamicTesseract.PolyBlockType cdibov
        {
            get
            {
                fopkmk();
                if (jroazh.Handle == IntPtr.Zero)
                {
                    return (DynamicTesseract.PolyBlockType)iodiil.agynah(1);
                }
                return cdibou.idsasc(this.jroazh);
            }
        }
        public iodfps ffchdq(iodfot level)
        {
            fopkmk();
            if (jroazh.Handle == IntPtr.Zero)
            {
                return null;
            }
            return iodfps.Create(cdibou.idsasg(jroazh, level));
        }
        public iodfps ffchdr(iodfot level, int padding, out int left, out int top)
        {
            fopkmk();
            if (jroazh.Handle == IntPtr.Zero)
            {
                top = iodiil.agynah(1);
                left = iodiil.agynah(1);
                return null;
            }
            // Besides padding, passes a value read from the owner's whcjey.whwkha; left and top
            // come straight from the native call.
            return iodfps.Create(cdibou.idsash(jroazh, level, padding, this.jroazg.whcjey.whwkha, out left, out top));
        }
        public bool ffchds(iodfot level, out iodfqc bounds)
        {
            fopkmk();
            int x1, y1, x2, y2;
            // Short-circuits, so the native call is skipped for a zero handle. A zero native
            // result is treated as failure, and bounds is set to iodfqc.upybbr.
            if (jroazh.Handle != IntPtr.Zero && cdibou.idsasd(jroazh, level, out x1, out y1, out x2, out y2) != 0)
            {
                bounds = iodfqc.cwpwwl(x1, y1, x2, y2);
                return iodiil.agynah(0) != 0;
            }
            bounds = iodfqc.upybbr;
            return iodiil.agynah(1) != 0;
        }
        public bool ffchdt(iodfot level, out iodfqc baseline)
        {
            fopkmk();
            int x1, y1, x2, y2;
            // Follows the same success and failure pattern as ffchds, but gets its four
            // coordinates from idsasa.
            if (jroazh.Handle != IntPtr.Zero && cdibou.idsasa(jroazh, level, out x1, out y1, out x2, out y2) != 0)
            {
                baseline = iodfqc.cwpwwl(x1, y1, x2, y2);
                return iodiil.agynah(0) != 0;
            }
            baseline = iodfqc.upybbr;
            return iodiil.agynah(1) != 0;
        }
        public iodfop ffchdu()
        {
            fopkmk();
            if (jroazh.Handle == IntPtr.Zero)
            {
                // The fallback for a zero handle is built entirely from constants, with no native
                // call.
                return new iodfop((iodfos)iodiil.agynah(1), (iodfoy)iodiil.agynah(11), (iodfoz)iodiil.agynah(1), iodiil.agynaj(4));
            }
            cdibou.idsasl(jroazh, out var orientation, out var writingDirection, out var lineOrder, out var deskewAngle);
            // The native call returns writing direction before line order, but the iodfop
            // constructor takes line order second. The two are swapped here, so keep the mapping
            // if either signature changes.
            return new iodfop(orientation, lineOrder, writingDirection, deskewAngle);
        }
        protected override void Dispose(bool disposing)
        {
            // Runs whether disposing is true or false, because the native handle is unmanaged.
            if (jroazh.Handle != IntPtr.Zero)
            {
                cdibou.idsasf(jroazh);
            }
        }
    }
}
