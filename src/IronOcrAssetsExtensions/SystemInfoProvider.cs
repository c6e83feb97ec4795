/*
 * Reads hardware and operating system details of the running machine, mostly by handing WMI
 * queries to WmiQuery.Select, and exposes them through one shared instance. Each property runs its
 * query again on every get, so nothing is cached. Single-value string properties use the string
 * array from the overload that takes a property list, returning its first element or an empty
 * string when it is empty. Numeric properties read fields from the dictionary rows of the other
 * overload and return 0 when there is no row or when something throws. No call order is needed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IronOcr.Assets.Linq;
using IronOcr.Assets.Utilities;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Stateless, so the single Instance can serve every caller without locking.
    /// </summary>
    internal sealed class SystemInfoProvider : ISystemInfoProvider
    {
        public static readonly ISystemInfoProvider Instance;

        /// <summary>
        /// Assigning Instance here means it is set before any code can read it through the class.
        /// </summary>
        static SystemInfoProvider()
        {
            Instance = new SystemInfoProvider();
        }

        /// <summary>
        /// Two properties are requested but only the first element of the returned array is used,
        /// whatever WmiQuery.Select puts there.
        /// </summary>
        public string Motherboard
        {
            get
            {
                const string query = @"SELECT Product, SerialNumber FROM Win32_BaseBoard";
                string[] attr = { "Product", "SerialNumber" };
                var h = WmiQuery.Select(query, attr);
                // An empty array means the query matched nothing; callers get an empty string
                // rather than an index exception. Exceptions from WmiQuery.Select are not caught
                // here and reach the caller.
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        public string BiosSerial
        {
            get
            {
                const string query = @"SELECT SerialNumber FROM Win32_BIOS";
                var h = WmiQuery.Select(query, new[] { "SerialNumber" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        public string HardwareIdentifier1
        {
            get
            {
                const string query = "<query>";
                var h = WmiQuery.Select(query, new[] { "<property>" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        public string HardwareIdentifier2
        {
            get
            {
                const string query = "<query>";
                var h = WmiQuery.Select(query, new[] { "<property>" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        /// <summary>
        /// Adds TotalVirtualMemorySize over every returned row, converting each value with
        /// Convert.ToInt64; two rows of 4000 and 8000 give 12000.
        /// </summary>
        public long TotalMemory
        {
            get
            {
                try
                {
                    // Sum each of the virtual memory allocated on the computer
                    var result =
                        WmiQuery.Select($@"SELECT TotalVirtualMemorySize FROM Win32_OperatingSystem")
                        .Aggregate(
                            // Add the memory to the accumulated value
                            0L, (accum, v) => accum + Convert.ToInt64(v["TotalVirtualMemorySize"])
                    );
                    return result;
                }
                catch (Exception)
                {
                    // Nothing we can do. Just ignore it.
                }
                // Reached only after an exception, because a successful query returns from inside
                // the try, even with no rows (the seed 0L).
                return 0;
            }
        }

        /// <summary>
        /// Measures the current process rather than the machine, returning its working set in
        /// bytes. This needs no WMI query.
        /// </summary>
        public long UsedMemory
        {
            get
            {
                // If this returned null, the ?? below would fall back to Environment.WorkingSet.
                var currentProcess = Process.GetCurrentProcess();
                // Get information about the current process
                return currentProcess?.WorkingSet64 ?? Environment.WorkingSet;
            }
        }

        /// <summary>
        /// Only the first Win32_Processor row is read, so on a machine with several processor rows
        /// this is the first row's core count, not a total.
        /// </summary>
        public int CoreCount
        {
            get
            {
                try
                {
                    var query = @"SELECT NumberOfCores FROM Win32_Processor";
                    // The loop returns on its first pass, so it acts as "take the first row if
                    // there is one". An empty result falls through to 0.
                    foreach (var h in WmiQuery.Select(query))
                    {
                        return Convert.ToInt32(h["NumberOfCores"]);
                    }
                }
                catch (Exception)
                {
                    // ignore
                }
                return 0;
            }
        }

        /// <summary>
        /// As with CoreCount, only the first processor row's CurrentClockSpeed is returned;
        /// conversion or query failures give 0.
        /// </summary>
        public int CpuSpeed
        {
            get
            {
                try
                {
                    var query = @"SELECT CurrentClockSpeed FROM Win32_Processor";
                    foreach (var h in WmiQuery.Select(query))
                    {
                        return Convert.ToInt32(h["CurrentClockSpeed"]);
                    }
                }
                catch (Exception)
                {
                    // ignore
                }
                return 0;
            }
        }

        /// <summary>
        /// Name is selected by the query but only Description is requested, so Name never reaches
        /// the result.
        /// </summary>
        public string CpuFamily
        {
            get
            {
                var query = @"SELECT Description, Name FROM Win32_Processor";
                string[] attr = { "Description" };
                var h = WmiQuery.Select(query, attr);
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        public string OsName
        {
            get
            {
                var query = @"SELECT Caption FROM Win32_OperatingSystem";
                var h = WmiQuery.Select(query, new[] { "Caption" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        public string OsArchitecture
        {
            get
            {
                var query = @"SELECT OSArchitecture FROM Win32_OperatingSystem";
                var h = WmiQuery.Select(query, new[] { "OSArchitecture" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        public string OsServicePack
        {
            get
            {
                var query = @"SELECT ServicePackMajorVersion FROM Win32_OperatingSystem";
                var h = WmiQuery.Select(query, new[] { "ServicePackMajorVersion" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        /// <summary>
        /// Returns the whole array unchanged, which may be empty. Unlike the single-value
        /// properties, no first element is picked.
        /// </summary>
        public string[] IdentifierList1
        {
            get
            {
                var query = "<query>";
                return WmiQuery.Select(query, new[] { "<property>" });
            }
        }

        public string[] IdentifierList2
        {
            get
            {
                var query = "<query>";
                return WmiQuery.Select(query, new[] { "<property>" });
            }
        }

        public string[] IdentifierList3
        {
            get
            {
                var query = "<query>";
                return WmiQuery.Select(query, new[] { "<property>" });
            }
        }

        public string OsVersion
        {
            get
            {
                var query = "<query>";
                var h = WmiQuery.Select(query, new[] { "<property>" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        public string DotNetVerion
        {
            get
            {
                var query = @"SELECT Version FROM Win32_OperatingSystem";
                var h = WmiQuery.Select(query, new[] { "Version" });
                if (h.Length == 0) return string.Empty;
                return h[0];
            }
        }

        /// <summary>
        /// Returns the first row of the query as a field-to-value dictionary. If there are no rows,
        /// it returns a new empty dictionary rather than null, so callers can index it or enumerate
        /// it without a null check. Exceptions are not caught.
        /// </summary>
        public IDictionary<string, object> FirstRecord
        {
            get
            {
                var query = "<query>";
                foreach (var h in WmiQuery.Select(query))
                {
                    return h;
                }
                return new Dictionary<string, object>();
            }
        }
    }
}
