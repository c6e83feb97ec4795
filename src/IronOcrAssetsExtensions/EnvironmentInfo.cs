/*
 * Checks for signs of machine activity after a cutoff time on a given day, and reads a version
 * string from assembly attributes. HasActivityAfter first compares the temp folder's last access
 * time with the cutoff, then scans the System event log from its last entry backwards. GetVersion
 * tries the entry assembly, then the executing one, and prefers the file version over the
 * informational version.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace IronOcr.Assets.Extensions
{
    internal static class EnvironmentInfo
    {
        /// <summary>
        /// A null date means today; otherwise only the date part is kept, so the cutoff is always
        /// the same offset from midnight.
        /// </summary>
        public static bool HasActivityAfter(DateTime? date = null)
        {
            bool flag = date == null;
            DateTime day;
            if (flag)
            {
                day = DateTime.Today;
            }
            else
            {
                day = date.Value.Date;
            }

            // The cutoff is midnight of the chosen day plus hours, minutes and seconds taken from
            // tlqbmv.cxgscu.
            DateTime dateTime = day.Add(new TimeSpan(tlqbmv.cxgscu(29), tlqbmv.cxgscu(33), tlqbmv.cxgscu(33)));
            try
            {
                bool flag2 = Directory.GetLastAccessTime(Path.GetTempPath()) > dateTime;
                if (flag2)
                {
                    return true;
                }

                // The scan starts at the last index and moves down, and stops once checkedCount
                // exceeds a limit from tlqbmv.cxgscu, so a large log is never read in full.
                EventLog eventLog = new EventLog("System");
                int index = eventLog.Entries.Count - 1;
                int checkedCount = 0;
                while (index >= 0)
                {
                    bool flag3 = eventLog.Entries[index].TimeGenerated > dateTime;
                    if (flag3)
                    {
                        return true;
                    }

                    if (checkedCount > tlqbmv.cxgscu(187))
                    {
                        break;
                    }

                    index--;
                    checkedCount++;
                }
            }
            catch { }

            return false;
        }

        public static string GetVersion()
        {
            // The entry assembly can be null, for example when called from unmanaged code, so the
            // executing assembly is the fallback.
            Assembly assembly = Assembly.GetEntryAssembly();
            bool flag = assembly == null;
            if (flag)
            {
                assembly = Assembly.GetExecutingAssembly();
            }

            bool flag2 = assembly == null;
            if (flag2)
            {
                return string.Empty;
            }

            AssemblyFileVersionAttribute[] array = (AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
            bool flag3 = array != null && array.Length != 0;
            if (flag3)
            {
                return array[0].Version;
            }

            AssemblyInformationalVersionAttribute[] array2 = (AssemblyInformationalVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            bool flag4 = array2 != null && array2.Length != 0;
            if (flag4)
            {
                return array2[0].InformationalVersion;
            }

            return string.Empty;
        }
    }
}
