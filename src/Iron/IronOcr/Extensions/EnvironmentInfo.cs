/*
 * HasActivityAfter compares a cutoff moment first with the temp folder's last access time and then
 * with a bounded run of entries in one event log. It returns the boolean from iodiil.agynah(0) on
 * the first later timestamp, and the one from iodiil.agynah(1) otherwise or when anything throws.
 * GetApplicationVersion reads the entry assembly, or the executing one when that is null, and
 * returns its file version, else its informational version, else an empty string.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Diagnostics;
    using System.IO;

    internal static class EnvironmentInfo
    {
        public static bool HasActivityAfter(DateTime? date = null)
        {
            if (date == null)
            {
                date = DateTime.Today;
            }

            // The cutoff is midnight of the given date plus hours, minutes and seconds taken from
            // three iodiil.agynah values; a null date means today.
            var somedate = date.Value.Date.Add(new TimeSpan(iodiil.agynah(94), iodiil.agynah(153), iodiil.agynah(153)));
            try
            {
                if (Directory.GetLastAccessTime(Path.GetTempPath()) > somedate)
                {
                    return iodiil.agynah(0) != 0;
                }

                // Opening the log or reading Entries can throw when the log is missing or access
                // is denied, and the empty catch turns that into the final return.
                var eventLog = new EventLog(ioddbf.ucsqxp(iodiio.agynar("", 60692), iodiil.agynah(1466)));
                var index = eventLog.Entries.Count - iodiil.agynah(0);
                var checkedCount = iodiil.agynah(1);
                // The scan starts iodiil.agynah(0) below Entries.Count and moves by that same step
                // each pass. It ends when index falls under iodiil.agynah(1) or when checkedCount
                // passes iodiil.agynah(49).
                while (index >= iodiil.agynah(1))
                {
                    if (eventLog.Entries[index].TimeGenerated > somedate)
                    {
                        return iodiil.agynah(0) != 0;
                    }

                    if (checkedCount > iodiil.agynah(49))
                    {
                        break;
                    }

                    index -= iodiil.agynah(0);
                    checkedCount += iodiil.agynah(0);
                }
            }
            catch
            {
            }

            return iodiil.agynah(1) != 0;
        }

        public static string GetApplicationVersion()
        {
            // GetEntryAssembly returns null when the process was started from unmanaged code.
            var assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly == null)
            {
                assembly = System.Reflection.Assembly.GetExecutingAssembly();
            }

            if (assembly == null)
            {
                return string.Empty;
            }

            var assemblyVersionAttributes =
                (System.Reflection.AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(
                    typeof(System.Reflection.AssemblyFileVersionAttribute), iodiil.agynah(1) != 0);
            if (assemblyVersionAttributes != null && assemblyVersionAttributes.Length != 0)
            {
                // Both the element index and the inherit flag passed above come from
                // iodiil.agynah(1).
                return assemblyVersionAttributes[iodiil.agynah(1)].Version;
            }

            var assemblyInformationalVersionAttributes =
                (System.Reflection.AssemblyInformationalVersionAttribute[])
                assembly.GetCustomAttributes(
                    typeof(System.Reflection.AssemblyInformationalVersionAttribute), iodiil.agynah(1) != 0);
            if (assemblyInformationalVersionAttributes != null && assemblyInformationalVersionAttributes.Length != 0)
            {
                return assemblyInformationalVersionAttributes[iodiil.agynah(1)].InformationalVersion;
            }

            return string.Empty;
        }
    }
}
