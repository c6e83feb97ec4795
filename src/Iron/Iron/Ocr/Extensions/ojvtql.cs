/*
 * Keeps process-wide license and product state and gates a tracker (ojvtqm) and a reporter on two
 * lazily read flags. eaeaix records the license and product only on its first call, so the first
 * key wins. vhvoof and vhvoog derive their defaults from that license the first time they are
 * read. A null default is not cached, so reading the flags before eaeaix does not fix them.
 */
using System;
using System.Diagnostics;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtql
    {
        private static readonly ojvtqm tracker = new ojvtqm();
        /// <summary>
        /// Null means not yet read. When ReadTrackingEnabled returns null because there is no
        /// license, the value stays null and the next get reads again.
        /// </summary>
        private static bool? trackingEnabled;
        private static bool? reportingEnabled;
        private static ojvtqz currentLicense;
        private static ojvtgd currentProduct;
        public static bool vhvoof
        {
            get
            {
                if (!trackingEnabled.HasValue)
                {
                    trackingEnabled = ReadTrackingEnabled();
                }
                return trackingEnabled ?? ojvtzi.wdvcwd(0) != 0;
            }
            // Ignored, with a log, when there is no license or the license lacks ntkaqz. Enabling
            // starts the tracker with ntkaqh and the current product. Disabling calls wxgsxi.
            set
            {
                if (vhvooh == null)
                {
                    EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38000), (ConsoleColor)ojvtzi.wdvcwd(8));
                    return;
                }

                if (!vhvooh.ntkaqz)
                {
                    EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38078), (ConsoleColor)ojvtzi.wdvcwd(8));
                    return;
                }

                trackingEnabled = value;
                if (value)
                {
                    EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38117), (ConsoleColor)ojvtzi.wdvcwd(8));
                    tracker.wxgsxh(vhvooh?.ntkaqh, vhvooi);
                    return;
                }

                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38176), (ConsoleColor)ojvtzi.wdvcwd(8));
                tracker.wxgsxi();
            }
        }
        public static bool vhvoog
        {
            get
            {
                if (!reportingEnabled.HasValue)
                {
                    reportingEnabled = ReadReportingEnabled();
                }
                return reportingEnabled ?? ojvtzi.wdvcwd(0) != 0;
            }
            // Unlike vhvoof, this setter has no license check and always stores the value.
            set
            {
                reportingEnabled = value;
                if (reportingEnabled.Value)
                {
                    EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38265), (ConsoleColor)ojvtzi.wdvcwd(8));
                    return;
                }

                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38287), (ConsoleColor)ojvtzi.wdvcwd(8));
            }
        }
        public static ojvtqz vhvooh
        {
            get => currentLicense;
            private set => currentLicense = value;
        }
        public static ojvtgd vhvooi
        {
            get => currentProduct;
            private set => currentProduct = value;
        }
        /// <summary>
        /// These properties read and write the tracker's fields directly.
        /// </summary>
        public static decimal vhvooj
        {
            get => tracker.eycgaw;
            set => tracker.eycgaw = value;
        }
        public static decimal vhvook
        {
            get => tracker.eycgax;
            set => tracker.eycgax = value;
        }
        public static TimeSpan vhvool
        {
            get => tracker.eycgav;
            set => tracker.eycgav = value;
        }
        public static string vhvoom
        {
            set => tracker.eycgay = value;
        }
        /// <summary>
        /// Reading vhvoof here can trigger its lazy read. Calls are dropped while tracking is off
        /// or the method is null.
        /// </summary>
        public static void eaeaiw(System.Reflection.MethodBase method, params object[] arguments)
        {
            if (!vhvoof || method == null)
            {
                return;
            }
            tracker.wxgsxj(method, arguments);
        }
        public static void eaeaix(string licenseKey, ojvtgd product)
        {
            // Only this method assigns the license, so after the first call later keys and
            // products are ignored.
            if (vhvooh != null)
            {
                return;
            }

            EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(37392), (ConsoleColor)ojvtzi.wdvcwd(8));
            vhvooi = product;
            vhvooh = ojvtqz.bulrki(licenseKey, vhvooi);
            // The flags are read after the license is set, so their lazy defaults come from this
            // license.
            if (vhvoof)
            {
                tracker.wxgsxh(licenseKey, product);
            }
            if (vhvoog)
            {
                ojvtqn.lfeksu(licenseKey, product);
            }
        }
        private static bool? ReadReportingEnabled()
        {
            // Without a debugger the fixed wdvcwd(0) result is returned and cached. With one, the
            // result is the license's ntkaqx, or null when there is no license.
            if (!Debugger.IsAttached)
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
            return vhvooh?.ntkaqx;
        }
        private static bool? ReadTrackingEnabled()
        {
            return vhvooh?.ntkaqy;
        }
    }
}
