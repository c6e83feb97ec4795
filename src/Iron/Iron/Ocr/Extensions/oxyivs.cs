/*
 * Holds process-wide license and usage-monitoring state. oowfym loads the license through
 * oxyiwi.pqyvcm only while none is stored. It then records the product, starts the oxyivt monitor
 * when fxlxpd is true, and calls oxyivu.ifftfb when fxlxpe is true. Both flags compute a default
 * lazily on first read. Setting fxlxpd is refused until a license with jkjmhc set has been loaded.
 * oowfyl forwards calls to the monitor only while monitoring is on, and four properties pass
 * straight through to that single monitor.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Diagnostics;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal static partial class oxyivs
    {
        /// <summary>
        /// Created once in the static constructor and shared by every member.
        /// </summary>
        static readonly oxyivt monitor;
        /// <summary>
        /// Null means not yet decided. The getter of fxlxpd fills it from oowfyo.
        /// </summary>
        static bool? monitoringEnabled;
        static bool? developerMode;
        static oxyiwi license;
        static oxyilj product;
        public static bool fxlxpd
        {
            get
            {
                // If oowfyo returns null, the field stays null and the next read calls oowfyo
                // again; this read then yields the gvdrlk(0) comparison.
                if (!monitoringEnabled.HasValue)
                {
                    monitoringEnabled = oowfyo();
                }
                if (monitoringEnabled != null)
                {
                    return monitoringEnabled.Value;
                }
                return oxyjch.gvdrlk(0) != 0;
            }
            set
            {
                // A value set before oowfym has stored a license is logged and dropped. The field
                // is left unchanged.
                if (fxlxpf == null)
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(37304), (ConsoleColor)oxyjch.gvdrlk(10));
                    return;
                }
                if (!fxlxpf.jkjmhc)
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(37312), (ConsoleColor)oxyjch.gvdrlk(10));
                    return;
                }
                monitoringEnabled = value;
                if (value)
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(36880), (ConsoleColor)oxyjch.gvdrlk(10));
                    // Enabling starts the monitor with the license's jkjmgh. oowfym instead passes
                    // the raw key.
                    monitor.hkskli(fxlxpf?.jkjmgh, fxlxpg);
                }
                else
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(36956), (ConsoleColor)oxyjch.gvdrlk(10));
                    monitor.hksklj();
                }
            }
        }
        public static bool fxlxpe
        {
            get
            {
                if (!developerMode.HasValue)
                {
                    developerMode = GetDefaultDeveloperMode();
                }
                if (developerMode != null)
                {
                    return developerMode.Value;
                }
                return oxyjch.gvdrlk(0) != 0;
            }
            set
            {
                // Unlike fxlxpd, this setter needs no license and touches no monitor.
                developerMode = value;
                if (developerMode.Value)
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(37020), (ConsoleColor)oxyjch.gvdrlk(10));
                }
                else
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(37066), (ConsoleColor)oxyjch.gvdrlk(10));
                }
            }
        }
        /// <summary>
        /// The private setters mean only oowfym assigns the license and product.
        /// </summary>
        public static oxyiwi fxlxpf { get => license; private set => license = value; }
        public static oxyilj fxlxpg { get => product; private set => product = value; }

        public static decimal fxlxph { get => monitor.wicvei; set => monitor.wicvei = value; }
        public static decimal fxlxpi { get => monitor.wicvej; set => monitor.wicvej = value; }
        public static TimeSpan fxlxpj { get => monitor.wicveh; set => monitor.wicveh = value; }
        public static string fxlxpk { set => monitor.wicvek = value; }

        public static void oowfyl(MethodBase method, params object[] arguments)
        {
            // A null method is skipped, and so is every call while monitoring is off.
            if (fxlxpd && (object)method != null)
            {
                monitor.hksklk(method, arguments);
            }
        }
        public static void oowfym(string licenseKey, oxyilj licensedProduct)
        {
            // Only the first successful call takes effect, and later keys are ignored. A call that
            // throws LicensingException leaves fxlxpf null, so a later call tries again.
            if (fxlxpf != null)
            {
                return;
            }
            EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(37673), (ConsoleColor)oxyjch.gvdrlk(10));
            try
            {
                fxlxpf = oxyiwi.pqyvcm(licenseKey, licensedProduct);
            }
            catch (LicensingException ex)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(37757) + ex.Message, (ConsoleColor)oxyjch.gvdrlk(10));
                return;
            }
            fxlxpg = licensedProduct;
            // Reading fxlxpd here may trigger its first lazy evaluation.
            if (fxlxpd)
            {
                monitor.hkskli(licenseKey, licensedProduct);
            }
            if (fxlxpe)
            {
                oxyivu.ifftfb(licenseKey, licensedProduct);
            }
        }
        /// <summary>
        /// When a debugger is attached but no license is loaded, this returns null, so fxlxpe
        /// recomputes on its next read. Without a debugger, it returns the gvdrlk(0) comparison.
        /// </summary>
        static bool? GetDefaultDeveloperMode()
        {
            if (Debugger.IsAttached)
            {
                if (fxlxpf != null)
                {
                    return fxlxpf.jkjmha;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return oxyjch.gvdrlk(0) != 0;
            }
        }
        static oxyivs()
        {
            monitor = new oxyivt();
        }
    }
}
