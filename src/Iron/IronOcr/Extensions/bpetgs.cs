/*
 * Exposes image operations on this partial class as thin forwarding methods. Nearly every method
 * ends by handing its arguments to a member of lxpeny, and overload families add default arguments
 * taken from bpeusp.vskuhm or bpeusp.vskuhp before delegating to the fullest overload. Reference
 * arguments are first passed with a label string to a bpetnu check. Some inputs are converted on
 * the way: geometries become strings, percentages pass through bpetmd.gfpdxt or yiaoru, and
 * pointers returned by lxpeny are wrapped in objects. The shared fields bbgfzh, bbgfzc and qiiipy
 * are read or written by some of these methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IronOcr.Extensions
{
    internal sealed partial class bpetgs : IDisposable, bpettw<byte>, bpetts, IEquatable<bpettw<byte>>, IComparable<bpettw<byte>>, bpetgp
    {
        /// <summary>
        /// Checks the geometry, builds a bpethq from it and this instance with bpethq.qjeqcr, and
        /// passes the result to lxpeny.wglmqk; skottx sends null to the same call.
        /// </summary>
        public void skottu(bpetxi geometry)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 62684), geometry);
            bpethq value = bpethq.qjeqcr(geometry, this);
            lxpeny.wglmqk(value);
        }

        public void skottv(string value)
        {
            lxpeny.wglmql(value);
        }

        public void skottw(string value)
        {
            lxpeny.wglmqm(value);
        }

        public void skottx()
        {
            lxpeny.wglmqk(null);
        }

        /// <summary>
        /// The string goes through bpetnu.rkrqxw, a different check from the rkrqxt used for
        /// geometries and images, before it reaches wglmqn.
        /// </summary>
        public void skotty(string value)
        {
            bpetnu.rkrqxw(bpeuss.vskuhw("", 59846), value);
            lxpeny.wglmqn(value);
        }

        public void skottz()
        {
            lxpeny.wglmrk(null);
        }

        public void skotua()
        {
            lxpeny.wglmrl(null);
        }

        /// <summary>
        /// Replaces the bbgfzh field with a bpethp whose four constructor arguments all come from
        /// the same default, bpeusp.vskuhm(2).
        /// </summary>
        public void skotub()
        {
            bbgfzh = new bpethp(bpeusp.vskuhm(2), bpeusp.vskuhm(2), bpeusp.vskuhm(2), bpeusp.vskuhm(2));
        }

        /// <summary>
        /// Wraps the coordinates in a bpetxq and defers to the point overload, which passes its
        /// kftavq and kftavr components on separately.
        /// </summary>
        public void skotud(double x, double y)
        {
            bpetxq point = new bpetxq(x, y);
            skotud(point);
        }

        public void skotud(bpetxq point)
        {
            lxpeny.wglmqr(point.kftavq, point.kftavr);
        }

        /// <summary>
        /// The cast to bpetxi makes overload resolution pick the geometry overload, so the size is
        /// checked and sent as a string in one place.
        /// </summary>
        public void skotuh(int width, int height)
        {
            skotuh((bpetxi)new bpethp(width, height));
        }

        /// <summary>
        /// The geometry reaches lxpeny.wglmqs as its ToString text, so the bpetxi string format is
        /// what the callee receives.
        /// </summary>
        public void skotuh(bpetxi geometry)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 61822), geometry);
            lxpeny.wglmqs(geometry.ToString());
        }

        /// <summary>
        /// One percentage supplies both dimensions of the bpethp, so for example 50% for width also
        /// means 50% for height.
        /// </summary>
        public void skotuh(bpetxp percentage)
        {
            bpetnu.rkrqxz(bpeuss.vskuhw("", 57992), percentage);
            bpethp geometry = new bpethp(percentage, percentage);
            skotuh((bpetxi)geometry);
        }

        /// <summary>
        /// Both percentages are checked separately, so either one failing its check stops the call
        /// before the bpethp is built.
        /// </summary>
        public void skotuh(bpetxp percentageWidth, bpetxp percentageHeight)
        {
            bpetnu.rkrqxz(bpeuss.vskuhw("", 57744), percentageWidth);
            bpetnu.rkrqxz(bpeuss.vskuhw("", 58659), percentageHeight);
            bpethp geometry = new bpethp(percentageWidth, percentageHeight);
            skotuh((bpetxi)geometry);
        }

        public void skotui(int x, int y)
        {
            lxpeny.wglmqt(x, y);
        }

        public void skotuj(double value)
        {
            lxpeny.wglmqu(value);
        }

        /// <summary>
        /// Uses the channel value cast from bpeusp.vskuhm(97), the same default that the skotuz,
        /// skotvv and rvdyis families pass.
        /// </summary>
        public void skotul(double value)
        {
            skotul(value, (bpetpy)bpeusp.vskuhm(97));
        }

        public void skotul(double value, bpetpy channels)
        {
            lxpeny.wglmqv(value, channels);
        }

        public void skotup(int width, int height)
        {
            skotup((bpetxi)new bpethp(width, height));
        }

        /// <summary>
        /// Same pattern as skotuh: check the geometry, then send its string form, here to wglmqw.
        /// </summary>
        public void skotup(bpetxi geometry)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 57440), geometry);
            lxpeny.wglmqw(geometry.ToString());
        }

        /// <summary>
        /// Passes the one percentage as both width and height to the two-percentage overload, which
        /// performs the checks.
        /// </summary>
        public void skotup(bpetxp percentage)
        {
            skotup(percentage, percentage);
        }

        public void skotup(bpetxp percentageWidth, bpetxp percentageHeight)
        {
            bpetnu.rkrqxz(bpeuss.vskuhw("", 59737), percentageWidth);
            bpetnu.rkrqxz(bpeuss.vskuhw("", 63045), percentageHeight);
            skotup((bpetxi)new bpethp(percentageWidth, percentageHeight));
        }

        public void skotut(int width, int height)
        {
            skotut((bpetxi)new bpethp(width, height));
        }

        public void skotut(bpetxi geometry)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 57374), geometry);
            lxpeny.wglmqx(geometry.ToString());
        }

        /// <summary>
        /// Passes the same percentage for both dimensions, as skotup does.
        /// </summary>
        public void skotut(bpetxp percentage)
        {
            skotut(percentage, percentage);
        }

        /// <summary>
        /// Fills in a mode and two numbers from bpeusp defaults, then forwards all three to wglmqy.
        /// </summary>
        public void skotuv()
        {
            skotuv((bpetqb)bpeusp.vskuhm(2), bpeusp.vskuhp(12), bpeusp.vskuhp(34));
        }

        public void skotuv(bpetqb mode, double first, double second)
        {
            lxpeny.wglmqy(mode, first, second);
        }

        public void skotuz(double first, double second, double third)
        {
            skotuz(first, second, third, (bpetpy)bpeusp.vskuhm(97));
        }

        public void skotuz(double first, double second, double third, bpetpy channels)
        {
            lxpeny.wglmqz(first, second, third, channels);
        }

        public void skotuz(double first, double second, bpetxp percentage)
        {
            skotuz(first, second, percentage, (bpetpy)bpeusp.vskuhm(97));
        }

        /// <summary>
        /// Only the third number is converted, from a percentage through bpetmd.gfpdxt, before the
        /// call shares the plain-number path to wglmqz.
        /// </summary>
        public void skotuz(double first, double second, bpetxp percentage, bpetpy channels)
        {
            lxpeny.wglmqz(first, second, bpetmd.gfpdxt(percentage), channels);
        }

        /// <summary>
        /// The parameterless form uses the channel default bpeusp.vskuhm(2930), unlike the
        /// vskuhm(97) default used elsewhere.
        /// </summary>
        public IEnumerable<bpettw<byte>> rvdyij()
        {
            return rvdyij((bpetpy)bpeusp.vskuhm(2930));
        }

        public IEnumerable<bpettw<byte>> rvdyij(bpetpy channels)
        {
            // lxpeny.wglmra returns a native pointer, and obfbpr turns it into the sequence of
            // images handed to the caller.
            IntPtr images = lxpeny.wglmra(channels);
            return obfbpr(images);
        }

        public void skotvb()
        {
            skotvb(new bpetxp(bpeusp.vskuhm(207)));
        }

        /// <summary>
        /// The percentage is converted through bpetmd.gfpdxt before it reaches wglmrb.
        /// </summary>
        public void skotvb(bpetxp percentage)
        {
            lxpeny.wglmrb(bpetmd.gfpdxt(percentage));
        }

        /// <summary>
        /// Name and value go through different checks, rkrqxw for the name and rkrqxt for the
        /// value, before both are passed to wglmrd.
        /// </summary>
        public void skotvd(string name, string value)
        {
            bpetnu.rkrqxw(bpeuss.vskuhw("", 57540), name);
            bpetnu.rkrqxt(bpeuss.vskuhw("", 59912), value);
            lxpeny.wglmrd(name, value);
        }

        /// <summary>
        /// The flag picks one of two fixed strings as the value, so wglmrd only ever receives a
        /// string here.
        /// </summary>
        public void skotvd(string name, bool flag)
        {
            bpetnu.rkrqxw(bpeuss.vskuhw("", 63167), name);
            lxpeny.wglmrd(name, flag ? bpeuss.vskuhw("", 59583) : bpeuss.vskuhw("", 62473));
        }

        public void skotve(double value)
        {
            // Formatting with the invariant culture fixes the decimal separator, so 1.5 is sent as
            // "1.5" even under a culture that would write "1,5".
            skotvd(bpeuss.vskuhw("", 57940), value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Works like skotvd but forwards to wglmre instead of wglmrd.
        /// </summary>
        public void skotvg(string name, string value)
        {
            bpetnu.rkrqxw(bpeuss.vskuhw("", 61032), name);
            bpetnu.rkrqxt(bpeuss.vskuhw("", 63501), value);
            lxpeny.wglmre(name, value);
        }

        public void skotvg(string name, bool flag)
        {
            bpetnu.rkrqxw(bpeuss.vskuhw("", 61617), name);
            lxpeny.wglmre(name, flag ? bpeuss.vskuhw("", 62064) : bpeuss.vskuhw("", 59355));
        }

        public void skotvi(string value)
        {
            skotvi(value, bpeuss.vskuhw("", 58759));
        }

        /// <summary>
        /// The setting name is a fixed prefix with the suffix appended; the one-argument overload
        /// provides a default suffix.
        /// </summary>
        public void skotvi(string value, string suffix)
        {
            skotvg(bpeuss.vskuhw("", 57732) + suffix, value);
        }

        public void rvdyik(int index, bpetpl<byte> settings)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 62363), settings);
            lxpeny.wglmrg(index, settings);
        }

        /// <summary>
        /// A profile whose yadhwd data is null or empty is skipped without calling lxpeny;
        /// otherwise the name, bytes and byte count are passed.
        /// </summary>
        public void skotvl(bpetwc profile)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 57525), profile);
            byte[] data = profile.yadhwd();
            if (data == null || data.Length == 0)
                return;

            lxpeny.wglmlv(profile.Name, data, data.Length);
        }

        public void skotvl(bpetum profile)
        {
            skotvl(profile, (bpetqc)bpeusp.vskuhm(0));
        }

        /// <summary>
        /// Empty or null profile data returns before anything is set. When the mode equals the
        /// vskuhm(0) value, the call to wglmlv is bracketed by skotvd with a fixed name and a flag,
        /// and afterwards skottv with that same name.
        /// </summary>
        public void skotvl(bpetum profile, bpetqc mode)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 62773), profile);
            byte[] data = profile.yadhwd();
            if (data == null || data.Length == 0)
                return;

            // The mode is compared once and stored, so both bracket steps use the same decision.
            bool useDefine = mode == (bpetqc)bpeusp.vskuhm(0);
            if (useDefine)
                skotvd(bpeuss.vskuhw("", 61480), bpeusp.vskuhm(2) != 0);

            lxpeny.wglmlv(profile.Name, data, data.Length);

            if (useDefine)
                skottv(bpeuss.vskuhw("", 61480));
        }

        public void rvdyil(bpettw<byte> image)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 57676), image);
            lxpeny.wglmrk(image);
        }

        public void rvdyim(bpettw<byte> image)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 63336), image);
            lxpeny.wglmrl(image);
        }

        public void skotvp()
        {
            skotvp(bpeusp.vskuhp(33), bpeusp.vskuhp(33));
        }

        public void skotvp(double first, double second)
        {
            skotvp(first, second, bpeusp.vskuhm(0) != 0);
        }

        public void skotvp(double first, double second, bool flag)
        {
            skotvp(first, second, flag, (bpetpy)bpeusp.vskuhm(18));
        }

        /// <summary>
        /// Every shorter skotvp overload ends here after adding defaults: two numbers from
        /// vskuhp(33), a flag from vskuhm(0) and channels from vskuhm(18).
        /// </summary>
        public void skotvp(double first, double second, bool flag, bpetpy channels)
        {
            lxpeny.wglmrm(first, second, flag, channels);
        }

        public void skotvr()
        {
            skotvr(bpeusp.vskuhm(6), bpeusp.vskuhm(6), bpeusp.vskuhp(20), new bpetxp(bpeusp.vskuhm(207)));
        }

        public void skotvr(bpetpl<byte> settings)
        {
            skotvr(bpeusp.vskuhm(6), bpeusp.vskuhm(6), bpeusp.vskuhp(20), new bpetxp(bpeusp.vskuhm(207)), settings);
        }

        public void skotvr(int first, int second, double value, bpetxp percentage)
        {
            lxpeny.wglmrn(first, second, value, percentage.yiaoru());
        }

        /// <summary>
        /// Stores the given settings in qiiipy for the wglmrn call and then writes the earlier
        /// value back, so the field keeps its old settings after the call returns.
        /// </summary>
        public void skotvr(int first, int second, double value, bpetxp percentage, bpetpl<byte> settings)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 62701), settings);
            bpetpl<byte> previous = qiiipy;
            qiiipy = settings;
            lxpeny.wglmrn(first, second, value, percentage.yiaoru());
            qiiipy = previous;
        }

        public void skotvv()
        {
            skotvv(bpeusp.vskuhp(10), bpeusp.vskuhp(12));
        }

        public void skotvv(bpetpy channels)
        {
            skotvv(bpeusp.vskuhp(10), bpeusp.vskuhp(12), channels);
        }

        public void skotvv(double radius, double sigma)
        {
            skotvv(radius, sigma, (bpetpy)bpeusp.vskuhm(97));
        }

        public void skotvv(double radius, double sigma, bpetpy channels)
        {
            lxpeny.wglmro(radius, sigma, channels);
        }

        public void skotvw(int first, int second)
        {
            lxpeny.wglmrp(first, second);
        }

        public void skotvx(double first, double second)
        {
            lxpeny.wglmrq(first, second);
        }

        public void skotwd(double value)
        {
            skotwd(bpeusp.vskuhm(0) != 0, value);
        }

        /// <summary>
        /// The default threshold is bpethc.ssmnwn multiplied by bpeusp.vskuhp(20).
        /// </summary>
        public void skotwd(bool flag, double value)
        {
            skotwd(flag, value, bpethc.ssmnwn * bpeusp.vskuhp(20));
        }

        public void skotwd(double value, double threshold)
        {
            skotwd(bpeusp.vskuhm(0) != 0, value, threshold);
        }

        public void skotwd(bool flag, double value, double threshold)
        {
            lxpeny.wglmrr(flag, value, threshold);
        }

        public void skotwd(double value, bpetxp percentage)
        {
            skotwd(bpeusp.vskuhm(0) != 0, value, percentage);
        }

        /// <summary>
        /// Converts the percentage with bpetmd.gfpdxt, then takes the numeric-threshold overload
        /// that calls wglmrr.
        /// </summary>
        public void skotwd(bool flag, double value, bpetxp percentage)
        {
            skotwd(flag, value, bpetmd.gfpdxt(percentage));
        }

        public void rvdyis(bpetrj method, IEnumerable<bpetxm<byte>> arguments)
        {
            rvdyis((bpetpy)bpeusp.vskuhm(97), method, arguments);
        }

        /// <summary>
        /// The cast to IEnumerable picks the enumerable overload directly instead of going through
        /// the channels-and-params overload.
        /// </summary>
        public void rvdyis(bpetrj method, params bpetxm<byte>[] arguments)
        {
            rvdyis((bpetpy)bpeusp.vskuhm(97), method, (IEnumerable<bpetxm<byte>>)arguments);
        }

        /// <summary>
        /// The cast is required: without it the array would bind to this params overload again and
        /// the method would call itself endlessly.
        /// </summary>
        public void rvdyis(bpetpy channels, bpetrj method, params bpetxm<byte>[] arguments)
        {
            rvdyis(channels, method, (IEnumerable<bpetxm<byte>>)arguments);
        }

        public void skotwf()
        {
            skotwf(bpeusp.vskuhp(10), bpeusp.vskuhp(12), bpeusp.vskuhp(10));
        }

        public void skotwf(double first, double second, double third)
        {
            lxpeny.wglmrt(first, second, third);
        }

        public void skotwi()
        {
            skotwi(new bpetxp(bpeusp.vskuhp(58)));
        }

        public void skotwi(double value)
        {
            lxpeny.wglmru(value);
        }

        public void skotwi(bpetxp percentage)
        {
            lxpeny.wglmru(bpetmd.gfpdxt(percentage));
        }

        /// <summary>
        /// Builds a bpethq from the checked geometry and this instance, as skottu does, but passes
        /// it to wglmrv.
        /// </summary>
        public void skotwj(bpetxi geometry)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 60434), geometry);
            lxpeny.wglmrv(bpethq.qjeqcr(geometry, this));
        }

        /// <summary>
        /// The parameterless form uses the bbgfzc field as the color, so its result depends on that
        /// field's current value.
        /// </summary>
        public void skotwm()
        {
            skotwm(bbgfzc, bpeusp.vskuhp(55));
        }

        public void skotwm(double value)
        {
            skotwm((bpetrh)bpeusp.vskuhm(2), value);
        }

        public void skotwm(bpetrh color, double value)
        {
            lxpeny.wglmrw(color, value);
        }

        public void skotwn(bpetrk type, int first, int second)
        {
            lxpeny.wglmrx(type, first, second);
        }

        /// <summary>
        /// The pointer from wglmry is handed to bpethn.ngbfoe in the finally block, so that call
        /// runs whether the bpethn constructor returns or throws.
        /// </summary>
        public bpetxd skotwo()
        {
            IntPtr result = lxpeny.wglmry();
            try
            {
                return new bpethn(this, result);
            }
            finally
            {
                bpethn.ngbfoe(result);
            }
        }

        public void rvdyit(bpettw<byte> image)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 62225), image);
            lxpeny.wglmrz(image);
        }

        public void rvdyiu(bpettw<byte> image)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 63516), image);
            lxpeny.wglmsa(image);
        }

        public void skotwp()
        {
            lxpeny.wglmsb();
        }

        /// <summary>
        /// Uses the bbgfzc field as the color, as skotwm does.
        /// </summary>
        public void skotwr(double value)
        {
            skotwr(bbgfzc, value);
        }

        public void skotwr(bpetrh color, double value)
        {
            lxpeny.wglmsd(color, value);
        }

        /// <summary>
        /// Fills in a metric from bpeusp.vskuhm(44) and a number from bpeusp.vskuhp(67); the metric
        /// overload reuses that same number.
        /// </summary>
        public bpetxj<byte> rvdyix(bpettw<byte> image)
        {
            return rvdyix(image, (bpetql)bpeusp.vskuhm(44), bpeusp.vskuhp(67));
        }

        public bpetxj<byte> rvdyix(bpettw<byte> image, bpetql metric)
        {
            return rvdyix(image, metric, bpeusp.vskuhp(67));
        }
    }
}
