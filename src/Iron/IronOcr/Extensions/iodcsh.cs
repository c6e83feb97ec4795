/*
 * Detects the host Windows release once, through WMI queries run from the static constructor, and
 * keeps the result as bits in one shared static int. The first query's results are checked for a
 * Caption containing "windows 7" or a ProductType containing "server". The second query reads
 * Caption from Win32_OperatingSystem and checks for "server 2008" or another substring built at
 * runtime. Each match sets one bit and ends that query's loop, so each query adds at most one bit.
 * The boolean properties test single bits, and the string property turns them into a release name.
 */
using System;
using System.Management;

namespace IronOcr.Extensions
{
    internal sealed class iodcsh
    {
        /// <summary>
        /// The four flags are distinct powers of two, so they can be combined with OR and tested
        /// one at a time with AND.
        /// </summary>
        private const int ServerCaptionFlag = 1;

        private const int PrimaryCaptionFlag = 2;

        private const int ServerProductFlag = 4;

        private const int OtherCaptionFlag = 8;

        /// <summary>
        /// The static constructor runs detection before any member is first used, so every property
        /// reads the finished bit set.
        /// </summary>
        static iodcsh()
        {
            DetectOperatingSystem();
        }

        public static bool nuajjj => (flags & ServerCaptionFlag) > 0;

        public static bool nuajjk => (flags & PrimaryCaptionFlag) > 0;

        public static bool nuajjl => (flags & OtherCaptionFlag) > 0;

        public static bool nuajjm => (flags & ServerProductFlag) > 0;

        /// <summary>
        /// Any set bit makes this true; nuajjo relies on it to return an empty string when nothing
        /// was detected.
        /// </summary>
        public static bool nuajjn => flags > 0;

        public static string nuajjo
        {
            get
            {
                // Bits are checked in a fixed priority order. For example, flags = 6 (bits 2 and
                // 4) yields "Windows 7", because bit 2 is tested before bit 4.
                if (nuajjn)
                {
                    if (nuajjk)
                    {
                        return "Windows 7";
                    }

                    if (nuajjj)
                    {
                        return "Windows Server 2008";
                    }

                    if (nuajjm)
                    {
                        return "Windows Server 2008 R2";
                    }

                    if (nuajjl)
                    {
                        return "Windows Client";
                    }
                }

                return string.Empty;
            }
        }

        private static void DetectOperatingSystem()
        {
            // The empty catch swallows any exception from either query, keeps whatever bits were
            // already set, and lets type initialization finish without throwing.
            try
            {
                using (var val = new ManagementObjectSearcher(ioddbf.ucsqxp(iodiio.agynar("", 58792), iodiil.agynah(1469))))
                {
                    using (var managementObjectCollection = val.Get())
                    {
                        foreach (var current in managementObjectCollection)
                        {
                            var obj = current["Caption"];
                            string text;
                            if (obj == null)
                            {
                                text = null;
                            }
                            else
                            {
                                text = obj.ToString();
                            }
                            var text2 = text;
                            // An IndexOf result other than -1 means a case-insensitive substring
                            // match; a null Caption skips this test.
                            if (text2 != null && text2.IndexOf("windows 7", StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                flags |= PrimaryCaptionFlag;
                                // Breaking here skips the ProductType test for this object and
                                // stops examining any later objects.
                                break;
                            }

                            var obj2 = current["ProductType"];
                            string text3;
                            if (obj2 == null)
                            {
                                text3 = null;
                            }
                            else
                            {
                                text3 = obj2.ToString();
                            }

                            var text4 = text3;
                            if (text4 != null && text4.IndexOf("server", StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                flags |= ServerProductFlag;
                                break;
                            }
                        }
                    }

                    // This query runs whatever the first loop found, so one bit from each query
                    // can end up set together.
                    using (var val2 = new ManagementObjectSearcher("select Caption from Win32_OperatingSystem"))
                    {
                        using (var managementObjectCollection2 = val2.Get())
                        {
                            foreach (var current in managementObjectCollection2)
                            {
                                var obj = current[ioddbf.ucsqxp(iodiio.agynar("", 61529), iodiil.agynah(1475))];
                                string text;
                                if (obj == null)
                                {
                                    text = null;
                                }
                                else
                                {
                                    text = obj.ToString();
                                }
                                var text2 = text;
                                if (text2 == null)
                                {
                                    continue;
                                }

                                // Any caption containing "server 2008", including one with "R2"
                                // after it, sets the ServerCaption bit.
                                if (text2.IndexOf("server 2008", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    flags |= ServerCaptionFlag;
                                    break;
                                }

                                if (text2.IndexOf(ioddbf.ucsqxp(iodiio.agynar("", 60397), iodiil.agynah(1477)), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    flags |= OtherCaptionFlag;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Written only during detection; it stays 0 if no caption or product type matched or the
        /// first query threw.
        /// </summary>
        private static int flags;
    }
}
