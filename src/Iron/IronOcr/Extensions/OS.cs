/*
 * Reads host and hardware details for the IOS interface from Wmi query results. Every class and
 * property name is produced at runtime by StringCipher.Decrypt from a StringTable entry and a
 * NumberTable key. String properties go through Caller, which keeps only the first value; array
 * properties return all of Wmi.Values; numeric ones read rows from Wmi.Rows. FreeSpace,
 * ProcessorCount and ProcessorClock turn any exception into 0, while HostDNS lets exceptions reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace IronOcr.Extensions
{
    internal sealed class OS : IOS
    {
        /// <summary>
        /// One shared instance, exposed only through the IOS interface.
        /// </summary>
        public static readonly IOS Wpf = new OS();

        public string Name
        {
            get
            {
                string className = StringCipher.Decrypt(StringTable.Get("", 59148), NumberTable.Get(471));
                // The array length comes from NumberTable.Get(3) and only the first two slots are
                // filled below, so any further slots stay null when passed to Caller.
                string[] properties = new string[NumberTable.Get(3)];
                properties[0] = StringCipher.Decrypt(StringTable.Get("", 62519), NumberTable.Get(472));
                properties[1] = StringCipher.Decrypt(StringTable.Get("", 58983), NumberTable.Get(473));
                // Several property names go to one query, but Caller returns only values[0], so
                // only the first value from Wmi.Values is used.
                return Caller(className, properties);
            }
        }
        public string Architecture => Caller(StringCipher.Decrypt(StringTable.Get("", 59022), NumberTable.Get(474)), StringCipher.Decrypt(StringTable.Get("", 57672), NumberTable.Get(475)));
        public string Version => Caller(StringCipher.Decrypt(StringTable.Get("", 62465), NumberTable.Get(476)), StringCipher.Decrypt(StringTable.Get("", 58623), NumberTable.Get(477)));
        public string Platform => Caller(StringCipher.Decrypt(StringTable.Get("", 61073), NumberTable.Get(478)), StringCipher.Decrypt(StringTable.Get("", 62842), NumberTable.Get(479)));
        public long FreeSpace
        {
            get
            {
                try
                {
                    // Every returned row is added in, not just the first.
                    IEnumerable<Dictionary<string, object>> rows = Wmi.Rows(StringCipher.Decrypt(StringTable.Get("", 58295), NumberTable.Get(480)));
                    long num = 0;
                    foreach (Dictionary<string, object> item in rows)
                    {
                        // Convert.ToInt64 returns 0 for a null field, so a row without a value
                        // adds nothing to the sum.
                        num += Convert.ToInt64(item[StringCipher.Decrypt(StringTable.Get("", 58134), NumberTable.Get(481))]);
                    }
                    return num;
                }
                catch (Exception)
                {
                }
                // Reached only when an exception was thrown. Any partial sum is discarded, so
                // callers cannot tell a failed query from a total of zero; no rows at all also
                // gives 0, from the loop above.
                return 0;
            }
        }
        public long AvailablePhysicalMemory
        {
            get
            {
                // Returns the working set of this process in bytes, not a figure for the whole
                // machine.
                Process currentProcess = Process.GetCurrentProcess();
                if (currentProcess != null)
                {
                    return currentProcess.WorkingSet64;
                }
                // Fallback that reads the same working-set figure through Environment.
                return Environment.WorkingSet;
            }
        }
        public int ProcessorCount
        {
            get
            {
                try
                {
                    // The enumerator is handled by hand so that only the first row is read and the
                    // finally block still disposes it after the early return.
                    IEnumerator<Dictionary<string, object>> enumerator = Wmi.Rows(StringCipher.Decrypt(StringTable.Get("", 58113), NumberTable.Get(482))).GetEnumerator();
                    try
                    {
                        if (enumerator.MoveNext())
                        {
                            return Convert.ToInt32(enumerator.Current[StringCipher.Decrypt(StringTable.Get("", 59191), NumberTable.Get(483))]);
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Gives 0 both when the query has no rows and when any step above throws,
                // including a missing key or a value Convert.ToInt32 cannot convert.
                return 0;
            }
        }
        public int ProcessorClock
        {
            get
            {
                try
                {
                    // Same first-row pattern as ProcessorCount, reading a different query and
                    // field.
                    IEnumerator<Dictionary<string, object>> enumerator = Wmi.Rows(StringCipher.Decrypt(StringTable.Get("", 63176), NumberTable.Get(484))).GetEnumerator();
                    try
                    {
                        if (enumerator.MoveNext())
                        {
                            return Convert.ToInt32(enumerator.Current[StringCipher.Decrypt(StringTable.Get("", 62194), NumberTable.Get(485))]);
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Gives 0 when there are no rows or any exception occurs.
                return 0;
            }
        }
        public string ProcessorName => Caller(StringCipher.Decrypt(StringTable.Get("", 63683), NumberTable.Get(486)), StringCipher.Decrypt(StringTable.Get("", 60804), NumberTable.Get(487)));
        public string ProcessorManufacturer => Caller(StringCipher.Decrypt(StringTable.Get("", 60928), NumberTable.Get(488)), StringCipher.Decrypt(StringTable.Get("", 63696), NumberTable.Get(489)));
        public string ProcessorDescription => Caller(StringCipher.Decrypt(StringTable.Get("", 60136), NumberTable.Get(490)), StringCipher.Decrypt(StringTable.Get("", 57974), NumberTable.Get(491)));
        public string MachineName => Caller(StringCipher.Decrypt(StringTable.Get("", 63461), NumberTable.Get(492)), StringCipher.Decrypt(StringTable.Get("", 60021), NumberTable.Get(493)));
        /// <summary>
        /// Unlike the single-string properties, the three array properties pass on every value from
        /// Wmi.Values, including an empty array.
        /// </summary>
        public string[] MachineDescription => Wmi.Values(StringCipher.Decrypt(StringTable.Get("", 59780), NumberTable.Get(494)), new[] { StringCipher.Decrypt(StringTable.Get("", 59284), NumberTable.Get(495)) });
        public string[] MachineManufacturer => Wmi.Values(StringCipher.Decrypt(StringTable.Get("", 61152), NumberTable.Get(496)), new[] { StringCipher.Decrypt(StringTable.Get("", 61732), NumberTable.Get(497)) });
        public string[] MachineIdentifiers => Wmi.Values(StringCipher.Decrypt(StringTable.Get("", 62385), NumberTable.Get(498)), new[] { StringCipher.Decrypt(StringTable.Get("", 62102), NumberTable.Get(499)) });
        public string WindowsDirectory => Caller(StringCipher.Decrypt(StringTable.Get("", 57358), NumberTable.Get(500)), StringCipher.Decrypt(StringTable.Get("", 63657), NumberTable.Get(501)));
        public string ExecutableDirectory => Caller(StringCipher.Decrypt(StringTable.Get("", 60155), NumberTable.Get(502)), StringCipher.Decrypt(StringTable.Get("", 57848), NumberTable.Get(503)));

        public IDictionary<string, object> HostDNS
        {
            get
            {
                // There is no try/catch here, so an exception from the query or enumeration
                // propagates to the caller instead of becoming a default.
                IEnumerator<Dictionary<string, object>> enumerator = Wmi.Rows(StringCipher.Decrypt(StringTable.Get("", 60293), NumberTable.Get(504))).GetEnumerator();
                try
                {
                    if (enumerator.MoveNext())
                    {
                        // Returns the first row's dictionary as it is, not a copy.
                        return enumerator.Current;
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
                // With no rows, callers get an empty dictionary, never null.
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Shared helper for the single-string properties. The params array lets Name pass several
        /// property names while the others pass one.
        /// </summary>
        private static string Caller(string className, params string[] properties)
        {
            string[] values = Wmi.Values(className, properties);
            if (values.Length != 0)
            {
                return values[0];
            }
            // An empty result becomes string.Empty, so these properties do not return null from
            // this path.
            return string.Empty;
        }
    }
}
