/*
 * Forwards image operations on a byte-pixel image to the object held in jgxafs, checking arguments
 * through iodhcv first and taking default arguments from iodiil lookups in the shorter overloads.
 * Most overloads chain to a fuller one, so a default belongs in the short overload and behaviour
 * in the longest. Several getters look up a profile by name through dylpux and wrap its ckryvv
 * data in a new object, or return null when either is absent. The two factory methods wpeqvn and
 * wpeqvo refuse to run while jgxafr.kqscxd is set.
 */
using System;
using System.Collections.Generic;
namespace IronOcr.Extensions
{
    internal sealed partial class iodham : iodhjo<byte>, iodhjk, System.IDisposable, System.IEquatable<iodhjo<byte>>, System.IComparable<iodhjo<byte>>, iodhau
    {
        public void xyrfry(int width, int height, int x, int y)
        {
            // The parameters arrive as width, height, x, y but iodhbp receives them as x, y,
            // width, height, so callers and the constructor use different orders.
            this.xyrfry((iodhne)(new iodhbp(x, y, width, height)));
        }
        public void xyrfsa(string expression)
        {
            // The default channels come from iodiil.agynah(83) cast to iodhfr, the same default
            // used by the other channel-less overloads in this class.
            this.xyrfsa(expression, (iodhfr)iodiil.agynah(83));
        }
        public void xyrfsa(string expression, iodhfr channels)
        {
            // Strings are checked with routrs, object arguments with routrp, iodhnl values with
            // routrv and settings members with routru; what each rejects is decided in iodhcv,
            // before jgxafs sees the value.
            iodhcv.routrs(iodiio.agynar("", 60207), expression);
            this.jgxafs.dylpum(expression, channels);
        }
        public void xyrfsc(double value)
        {
            this.xyrfsc(value, (iodhfr)iodiil.agynah(2591));
        }
        public void xyrfsc(double value, iodhfr channels)
        {
            // No argument check runs on this path; value reaches dylpun unchanged.
            this.jgxafs.dylpun(value, channels);
        }
        public void xyrfsg(double first)
        {
            // The one-argument form gets its second value from iodiil.agynak(9), while the
            // two-argument form below keeps the caller's second value and adds only the default
            // channels.
            this.xyrfsg(first, iodiil.agynak(9));
        }
        public void xyrfsg(double first, iodhfr channels)
        {
            this.xyrfsg(first, iodiil.agynak(9), channels);
        }
        public void xyrfsg(double first, double second)
        {
            this.xyrfsg(first, second, (iodhfr)iodiil.agynah(83));
        }
        public void xyrfsg(double first, double second, iodhfr channels)
        {
            this.jgxafs.dylpuo(first, second, channels);
        }
        [iodgvm((byte)2)]
        public iodhkc xyrfsh()
        {
            // The profile is fetched under a looked-up name; the pattern here repeats in xyrfsn,
            // xyrfso and xyrfsq with different names and wrapper types.
            iodhbv profile = this.jgxafs.dylpux(iodiio.agynar("", 57513));
            iodhkc result;
            // The null-conditional makes a missing profile and a profile with null ckryvv both end
            // in a null result instead of an exception.
            if (profile?.ckryvv != null)
            {
                // iodhjz receives this image as well as the data, unlike the wrappers in the other
                // getters, which take only ckryvv.
                result = new iodhjz(this, profile.ckryvv);
            }
            else
            {
                result = null;
            }
            return result;
        }
        [return: iodgvl((byte)2)]
        public string xyrfsi(string name)
        {
            iodhcv.routrs(iodiio.agynar("", 60682), name);
            // xyrfsi and xyrfsj share the same shape and differ only in calling dylpup or dylpuq.
            return this.jgxafs.dylpup(name);
        }
        [return: iodgvl((byte)2)]
        public string xyrfsj(string name)
        {
            iodhcv.routrs(iodiio.agynar("", 57668), name);
            return this.jgxafs.dylpuq(name);
        }
        [iodgvm((byte)2)]
        public string xyrfsl()
        {
            return this.xyrfsl(iodiio.agynar("", 63398));
        }
        [return: iodgvl((byte)2)]
        public string xyrfsl(string name)
        {
            // A looked-up prefix is joined to name before xyrfsj checks it, so a null name is
            // concatenated as empty text and the check sees the prefix alone rather than null.
            return this.xyrfsj(iodiio.agynar("", 57450) + name);
        }
        [iodgvm((byte)2)]
        public iodhfe<byte> wpeqvj(int index)
        {
            return this.jgxafs.dylpus(index);
        }
        [iodgvm((byte)2)]
        public iodhkh xyrfsm()
        {
            // The second name is tried only when wpeqnd returns null for the first, so a hit on
            // the first name always wins.
            iodhke profile = this.wpeqnd(iodiio.agynar("", 63553)) ?? this.wpeqnd(iodiio.agynar("", 62289));
            return profile;
        }
        [iodgvm((byte)2)]
        public iodhkr xyrfsn()
        {
            iodhbv profile = this.jgxafs.dylpux(iodiio.agynar("", 59984));
            iodhkr result;
            if (profile?.ckryvv != null)
            {
                result = new iodhkm(profile.ckryvv);
            }
            else
            {
                result = null;
            }
            return result;
        }
        public override int GetHashCode()
        {
            // The two field hashes are combined by XOR, so when they are equal they cancel to
            // zero; for example 5 ^ 5 gives 0 before lcaehg is added.
            int hash = this.lcaehj.GetHashCode() ^ this.lcaegv.GetHashCode();
            string text = this.lcaehg;
            if (text != null)
            {
                // A null lcaehg leaves the hash as computed from the other two fields.
                hash ^= text.GetHashCode();
            }
            return hash;
        }
        [iodgvm((byte)2)]
        public iodhma xyrfso()
        {
            iodhbv profile = this.jgxafs.dylpux(iodiio.agynar("", 58905));
            iodhma result;
            if (profile?.ckryvv != null)
            {
                result = new iodhmc(profile.ckryvv);
            }
            else
            {
                result = null;
            }
            return result;
        }
        public iodhju<byte> wpeqvn()
        {
            // The state flag is read before any object is built, so a set flag throws
            // InvalidOperationException and nothing is created.
            bool flag = this.jgxafr.kqscxd;
            if (flag)
            {
                throw new System.InvalidOperationException(iodiio.agynar("", 59950));
            }
            return new iodhcc(this);
        }
        public iodhjw<byte> wpeqvo()
        {
            bool flag = this.jgxafr.kqscxd;
            if (flag)
            {
                throw new System.InvalidOperationException(iodiio.agynar("", 57510));
            }
            return new iodhcd(this);
        }
        [return: iodgvl((byte)2)]
        public iodhly xyrfsp(string name)
        {
            iodhcv.routrs(iodiio.agynar("", 59173), name);
            // Here the caller's name is itself the profile key, and the same name is handed to
            // iodhlz alongside the data.
            iodhbv profile = this.jgxafs.dylpux(name);
            iodhly result;
            if (profile?.ckryvv != null)
            {
                result = new iodhlz(name, profile.ckryvv);
            }
            else
            {
                result = null;
            }
            return result;
        }
        [iodgvm((byte)2)]
        public iodhjo<byte> wpeqvq()
        {
            // The handle returned by dylpuy is wrapped through Create, so the caller receives a
            // new image rather than this one.
            return Create(this.jgxafs.dylpuy());
        }
        [iodgvm((byte)2)]
        public iodhjo<byte> wpeqvr()
        {
            return Create(this.jgxafs.dylpuz());
        }
        [iodgvm((byte)2)]
        public iodhmg xyrfsq()
        {
            iodhbv profile = this.jgxafs.dylpux(iodiio.agynar("", 62815));
            iodhmg result;
            if (profile?.ckryvv != null)
            {
                result = new iodhmh(profile.ckryvv);
            }
            else
            {
                result = null;
            }
            return result;
        }
        public void xyrfss()
        {
            // The default option is iodiil.agynah(1) cast to iodhgz.
            this.xyrfss((iodhgz)iodiil.agynah(1));
        }
        public void xyrfss(iodhgz option)
        {
            this.jgxafs.dylpva(option);
        }
        public bool xyrfst(string name)
        {
            iodhcv.routrs(iodiio.agynar("", 60135), name);
            // The result of dylpvd is returned unchanged after name passes its check.
            return this.jgxafs.dylpvd(name);
        }
        public void xyrfsu(iodhjk image)
        {
            iodhcv.routrp(iodiio.agynar("", 62999), image);
            this.jgxafs.dylpvb(image);
        }
        public System.Collections.Generic.Dictionary<iodhfe<byte>, int> wpeqvx()
        {
            // The pointer starts at Zero so that the finally block has a defined value to pass to
            // pjjjrh even when dylpve throws before assigning it.
            System.IntPtr pointer = System.IntPtr.Zero;
            System.Collections.Generic.Dictionary<iodhfe<byte>, int> result;
            try
            {
                nuint count;
                pointer = this.jgxafs.dylpve(out count);
                // The cast through uint keeps only the low 32 bits of count and reads them as int;
                // a count of 5 stays 5.
                result = iodgwa.pjjjri(pointer, (int)((uint)count));
            }
            finally
            {
                // The release runs after pjjjri has returned, so pjjjri reads the memory while it
                // is still held.
                iodgwa.pjjjrh(pointer);
            }
            return result;
        }
        public void xyrfsw()
        {
            // Defaults are iodiil.agynah(1), agynah(1) and agynah(115), in that order.
            this.xyrfsw(iodiil.agynah(1), iodiil.agynah(1), iodiil.agynah(115));
        }
        public void xyrfsw(int first, int second, int third)
        {
            this.jgxafs.dylpvf(first, second, third);
        }
        public void xyrfsx(double amount, iodhha method)
        {
            this.jgxafs.dylpvg(amount, method);
        }
        public void xyrftb(int width, int height, iodhha filter)
        {
            this.xyrftb((iodhne)(new iodhbp(width, height)), filter);
        }
        public void xyrftb(iodhne geometry, iodhha filter)
        {
            iodhcv.routrp(iodiio.agynar("", 60909), geometry);
            // The geometry reaches dylpvh as its ToString text, so jgxafs works from that text
            // form.
            this.jgxafs.dylpvh(geometry.ToString(), filter);
        }
        public void xyrftb(iodhnl percentage, iodhha filter)
        {
            iodhcv.routrv(iodiio.agynar("", 58320), percentage);
            // A single percentage is used for both width and height.
            iodhbp geometry = new iodhbp(percentage, percentage);
            this.xyrftb((iodhne)geometry, filter);
        }
        public void xyrftb(iodhnl percentageWidth, iodhnl percentageHeight, iodhha filter)
        {
            iodhcv.routrv(iodiio.agynar("", 58709), percentageWidth);
            iodhcv.routrv(iodiio.agynar("", 59064), percentageHeight);
            iodhbp geometry = new iodhbp(percentageWidth, percentageHeight);
            this.xyrftb((iodhne)geometry, filter);
        }
        public void wpeqwn(byte color, int x, int y)
        {
            // Every wpeqwn overload passes the flag iodiil.agynah(0) != 0; the wpeqxn overloads
            // pass agynah(1) != 0 to the same wpeqna and wpeqnb, so that flag alone separates the
            // two families.
            this.wpeqmv(color, x, y, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhfe<byte> color, int x, int y)
        {
            this.wpeqmw(color, x, y, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhfe<byte> color, int x, int y, iodhfe<byte> target)
        {
            this.wpeqmx(color, x, y, target, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhfe<byte> color, iodhnm point)
        {
            // The point's skmdsi and skmdsj are cast to int before forwarding; any fractional part
            // is dropped toward zero.
            this.wpeqmw(color, (int)point.skmdsi, (int)point.skmdsj, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhfe<byte> color, iodhnm point, iodhfe<byte> target)
        {
            this.wpeqmx(color, (int)point.skmdsi, (int)point.skmdsj, target, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhjo<byte> image, int x, int y)
        {
            this.wpeqmy(image, x, y, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhjo<byte> image, int x, int y, iodhfe<byte> target)
        {
            this.wpeqmz(image, x, y, target, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhjo<byte> image, iodhnm point)
        {
            this.wpeqmy(image, (int)point.skmdsi, (int)point.skmdsj, iodiil.agynah(0) != 0);
        }
        public void wpeqwn(iodhjo<byte> image, iodhnm point, iodhfe<byte> target)
        {
            this.wpeqmz(image, (int)point.skmdsi, (int)point.skmdsj, target, iodiil.agynah(0) != 0);
        }
        public void xyrftf(byte low, byte high)
        {
            this.xyrftf(low, high, iodiil.agynak(9));
        }
        public void xyrftf(iodhnl low, iodhnl high)
        {
            // iodhaf.klpycz turns each iodhnl into the byte form, then the byte overload applies
            // the default gamma from agynak(9).
            this.xyrftf(iodhaf.klpycz(low), iodhaf.klpycz(high));
        }
        public void xyrftf(byte low, byte high, iodhfr channels)
        {
            this.xyrftf(low, high, iodiil.agynak(9), channels);
        }
        public void xyrftf(iodhnl low, iodhnl high, iodhfr channels)
        {
            this.xyrftf(iodhaf.klpycz(low), iodhaf.klpycz(high), channels);
        }
        public void xyrftf(byte low, byte high, double gamma)
        {
            // This overload calls dylpvm directly with the default channels instead of chaining to
            // the four-argument form; both end in the same call.
            this.jgxafs.dylpvm(low, high, gamma, (iodhfr)iodiil.agynah(83));
        }
        public void xyrftf(iodhnl low, iodhnl high, double gamma)
        {
            this.xyrftf(iodhaf.klpycz(low), iodhaf.klpycz(high), gamma);
        }
        public void xyrftf(byte low, byte high, double gamma, iodhfr channels)
        {
            this.jgxafs.dylpvm(low, high, gamma, channels);
        }
        public void xyrftf(iodhnl low, iodhnl high, double gamma, iodhfr channels)
        {
            this.xyrftf(iodhaf.klpycz(low), iodhaf.klpycz(high), gamma, channels);
        }
        public void wpeqwx(iodhfe<byte> first, iodhfe<byte> second)
        {
            this.wpeqna(first, second, iodiil.agynah(0) != 0);
        }
        public void wpeqwx(iodhfe<byte> first, iodhfe<byte> second, iodhfr channels)
        {
            this.wpeqnb(first, second, channels, iodiil.agynah(0) != 0);
        }
        public void wpeqwy(iodhfe<byte> first, iodhfe<byte> second)
        {
            this.wpeqnc(first, second, iodiil.agynah(0) != 0);
        }
        public void wpeqwz(iodhfe<byte> color)
        {
            iodhcv.routrp(iodiio.agynar("", 62944), color);
            // The color is checked before dylpyp runs, and the flag again comes from
            // iodiil.agynah(0) != 0.
            this.jgxafs.dylpyp(color, iodiil.agynah(0) != 0);
        }
        public void wpeqxa(iodhfe<byte> first, iodhfe<byte> second)
        {
            iodhcv.routrp(iodiio.agynar("", 61782), first);
            iodhcv.routrp(iodiio.agynar("", 63400), second);
            this.jgxafs.dylpyq(first, second, iodiil.agynah(0) != 0);
        }
        public void xyrftg(iodhmn settings)
        {
            iodhcv.routrp(iodiio.agynar("", 59152), settings);
            // The same looked-up name is reused for checking settings and both of its members
            // qgmnrs and qgmnrt.
            iodhcv.routru(iodiio.agynar("", 59152), settings.qgmnrs);
            iodhcv.routru(iodiio.agynar("", 59152), settings.qgmnrt);
            // neqife runs before dylpvi and neqiff after it; with no try/finally, an exception
            // from dylpvi skips neqiff.
            iodhab.neqife(this, settings);
            this.jgxafs.dylpvi(settings.qgmnrs, settings.qgmnrt, settings.qgmnru);
            iodhab.neqiff(this, settings);
        }
        public void xyrfti()
        {
            // Defaults are iodiil.agynak(1) for first and agynak(9) for second.
            this.xyrfti(iodiil.agynak(1), iodiil.agynak(9));
        }
        public void xyrfti(double first, double second)
        {
            this.jgxafs.dylpvj(first, second);
        }
        public void xyrftm(byte low, byte high)
        {
            this.xyrftm(low, high, iodiil.agynak(9));
        }
        public void xyrftm(iodhnl low, iodhnl high)
        {
            this.xyrftm(iodhaf.klpycz(low), iodhaf.klpycz(high));
        }
        public void xyrftm(byte low, byte high, iodhfr channels)
        {
            this.xyrftm(low, high, iodiil.agynak(9), channels);
        }
        public void xyrftm(iodhnl low, iodhnl high, iodhfr channels)
        {
            this.xyrftm(iodhaf.klpycz(low), iodhaf.klpycz(high), channels);
        }
        public void xyrftm(byte low, byte high, double gamma)
        {
            // Unlike the matching xyrftf overload, this one chains to the four-argument form,
            // which makes the dylpvk call.
            this.xyrftm(low, high, gamma, (iodhfr)iodiil.agynah(83));
        }
        public void xyrftm(iodhnl low, iodhnl high, double gamma)
        {
            this.xyrftm(iodhaf.klpycz(low), iodhaf.klpycz(high), gamma);
        }
        public void xyrftm(byte low, byte high, double gamma, iodhfr channels)
        {
            this.jgxafs.dylpvk(low, high, gamma, channels);
        }
        public void xyrftm(iodhnl low, iodhnl high, double gamma, iodhfr channels)
        {
            this.xyrftm(iodhaf.klpycz(low), iodhaf.klpycz(high), gamma, channels);
        }
        public void wpeqxn(iodhfe<byte> first, iodhfe<byte> second)
        {
            this.wpeqna(first, second, iodiil.agynah(1) != 0);
        }
        public void wpeqxn(iodhfe<byte> first, iodhfe<byte> second, iodhfr channels)
        {
            this.wpeqnb(first, second, channels, iodiil.agynah(1) != 0);
        }
        public void xyrftn(iodhnl first, iodhnl second)
        {
            iodhcv.routrv(iodiio.agynar("", 59159), first);
            iodhcv.routrv(iodiio.agynar("", 59200), second);
            // These values go through iodhaf.klpycy, not the klpycz conversion used by the level
            // overloads above.
            this.jgxafs.dylpvn(iodhaf.klpycy(first), iodhaf.klpycy(second));
        }
        public void xyrftt(int width, int height)
        {
            iodhbp geometry = new iodhbp(width, height);
            // Building the geometry and passing it to the iodhne overload means the checks and
            // riglvw/riglvx values there apply.
            this.xyrftt((iodhne)geometry);
        }
        public void xyrftt(int width, int height, double first, double second)
        {
            iodhbp geometry = new iodhbp(width, height);
            // This overload bypasses the geometry check and passes first and second explicitly,
            // where the iodhne overload would take them from the geometry.
            this.jgxafs.dylpvo(geometry.ToString(), first, second);
        }
        public void xyrftt(iodhne geometry)
        {
            iodhcv.routrp(iodiio.agynar("", 57500), geometry);
            // The two numbers come from the geometry's own riglvw and riglvx alongside its text
            // form.
            this.jgxafs.dylpvo(geometry.ToString(), geometry.riglvw, geometry.riglvx);
        }
    }
}
