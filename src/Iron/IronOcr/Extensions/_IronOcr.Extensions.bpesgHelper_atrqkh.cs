/*
 * Provides two independent static helpers with no shared state. One checks whether the machine
 * shows activity after a cutoff time on a given day, using the temp folder's last access time and
 * then the newest entries of an event log. The other reads the running application's version
 * string from its assembly attributes.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class bpesgh
    {
        /// <summary>
        /// A null date means today. Returns true as soon as the temp folder or a scanned log entry
        /// is later than the cutoff. Any exception, such as a missing log or denied access, makes
        /// it return false.
        /// </summary>
        public static bool seaurc(System.Nullable<System.DateTime> referenceDate = default)
        {
            if (!referenceDate.HasValue)
            {
                referenceDate = new Nullable<DateTime>(DateTime.Today);
            }
            DateTime cutoff = referenceDate.Value.Date.Add(new System.TimeSpan(bpeusp.vskuhm(92), bpeusp.vskuhm(94), bpeusp.vskuhm(94)));
            try
            {
                if (System.IO.Directory.GetLastAccessTime(System.IO.Path.GetTempPath()) > cutoff)
                {
                    return true;
                }
                EventLog eventLog = new EventLog(bpespg.pyapmn(bpeuss.vskuhw("", 60938), bpeusp.vskuhm(1277)));
                // Scans from the newest entry backwards. The limit is tested after each entry is
                // compared and before the counter grows, so a limit of 3 reads five entries at
                // most.
                int index = eventLog.Entries.Count - 1;
                int checkedCount = 0;
                while (index >= 0)
                {
                    if (eventLog.Entries[index].TimeGenerated > cutoff)
                    {
                        return true;
                    }
                    if (checkedCount > bpeusp.vskuhm(54))
                    {
                        break;
                    }
                    index--;
                    checkedCount++;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Uses the entry assembly when there is one, otherwise the executing assembly. It prefers
        /// the file version over the informational version and returns an empty string when neither
        /// attribute is present.
        /// </summary>
        public static string seaurd()
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            if (assembly == null)
            {
                assembly = Assembly.GetExecutingAssembly();
            }
            if (assembly == null)
            {
                return string.Empty;
            }
            AssemblyFileVersionAttribute[] fileVersions = (AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
            if (fileVersions != null && fileVersions.Length != 0)
            {
                return fileVersions[0].Version;
            }
            AssemblyInformationalVersionAttribute[] informationalVersions = (AssemblyInformationalVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            if (informationalVersions != null && informationalVersions.Length != 0)
            {
                return informationalVersions[0].InformationalVersion;
            }
            return string.Empty;
        }
    }
}
