/*
 * Collects machine and process details for the ISystemInfo interface on a Windows platform. Most
 * properties pass decoded strings to WmiQuery.GetValues or WmiQuery.GetRows and keep the first
 * result. When nothing comes back, or a numeric read throws, they fall back to an empty string, an
 * empty dictionary or the value ConstantStore.Get(1) returns. SystemDriveValues adds a second
 * lookup that matches rows against the root of the temp path. WindowsSystemInfo keeps no state
 * besides the shared Instance, and WindowsPlatform only supplies a decoded identifier.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Diagnostics;
    using System.Security.Cryptography;
    using System.Collections.Generic;

    /// <summary>
    /// Nothing is cached, so each property read runs its query again and can return a different
    /// result between calls.
    /// </summary>
    internal sealed class WindowsSystemInfo : ISystemInfo
    {
        /// <summary>
        /// The constructor is public, so callers can create other instances as well as using this
        /// shared one.
        /// </summary>
        public static readonly ISystemInfo Instance = new WindowsSystemInfo();

        /// <summary>
        /// Text1 passes three decoded strings where the other text properties pass two. The ??
        /// operator makes an empty result give an empty string instead of null.
        /// </summary>
        public string Text1 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 59951), ConstantStore.Get(673)), StringDecoder.Decode(StringStore.Get("", 60107), ConstantStore.Get(674)), StringDecoder.Decode(StringStore.Get("", 63709), ConstantStore.Get(675))).FirstOrDefault() ?? string.Empty; } }

        public string Text2 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 57573), ConstantStore.Get(676)), StringDecoder.Decode(StringStore.Get("", 57804), ConstantStore.Get(677))).FirstOrDefault() ?? string.Empty; } }

        public string Text3 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 62360), ConstantStore.Get(678)), StringDecoder.Decode(StringStore.Get("", 59371), ConstantStore.Get(679))).FirstOrDefault() ?? string.Empty; } }

        public string Text4 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 60985), ConstantStore.Get(461)), StringDecoder.Decode(StringStore.Get("", 61150), ConstantStore.Get(346))).FirstOrDefault() ?? string.Empty; } }

        public long TotalSize
        {
            get
            {
                try
                {
                    // The sum starts from the value ConstantStore.Get(1) returns and adds the
                    // chosen field from every row.
                    long total = ConstantStore.Get(1);

                    // A missing key or an unconvertible value throws inside the loop. The catch
                    // then drops the partial sum and returns the starting value. A null field
                    // converts to 0 and adds nothing.
                    foreach (Dictionary<string, object> row in WmiQuery.GetRows(StringDecoder.Decode(StringStore.Get("", 59986), ConstantStore.Get(680))))
                    {
                        total += Convert.ToInt64(row[StringDecoder.Decode(StringStore.Get("", 62802), ConstantStore.Get(681))]);
                    }

                    return total;
                }
                catch (Exception) { }

                return ConstantStore.Get(1);
            }
        }

        /// <summary>
        /// Uses the current process's working set and falls back to Environment.WorkingSet only if
        /// no process object is returned.
        /// </summary>
        public long WorkingSet { get { var process = Process.GetCurrentProcess(); return (process != null ? process.WorkingSet64 : Environment.WorkingSet); } }

        public int Count1
        {
            get
            {
                try
                {
                    // Only the first row is read, because the loop returns on its first pass. With
                    // no rows, or when the conversion throws, the getter returns the
                    // ConstantStore.Get(1) value.
                    foreach (Dictionary<string, object> row in WmiQuery.GetRows(StringDecoder.Decode(StringStore.Get("", 60563), ConstantStore.Get(682))))
                    {
                        return Convert.ToInt32(row[StringDecoder.Decode(StringStore.Get("", 61937), ConstantStore.Get(683))]);
                    }
                }
                catch (Exception) { }

                return ConstantStore.Get(1);
            }
        }

        public int Count2
        {
            get
            {
                try
                {
                    // Same first-row-only pattern as Count1, with its own query and field.
                    foreach (Dictionary<string, object> row in WmiQuery.GetRows(StringDecoder.Decode(StringStore.Get("", 58800), ConstantStore.Get(684))))
                    {
                        return Convert.ToInt32(row[StringDecoder.Decode(StringStore.Get("", 60251), ConstantStore.Get(685))]);
                    }
                }
                catch (Exception) { }

                return ConstantStore.Get(1);
            }
        }

        public string Text5 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 61447), ConstantStore.Get(686)), StringDecoder.Decode(StringStore.Get("", 57634), ConstantStore.Get(687))).FirstOrDefault() ?? string.Empty; } }

        public string Text6 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 60382), ConstantStore.Get(688)), StringDecoder.Decode(StringStore.Get("", 63094), ConstantStore.Get(689))).FirstOrDefault() ?? string.Empty; } }

        public string Text7 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 59841), ConstantStore.Get(690)), StringDecoder.Decode(StringStore.Get("", 63465), ConstantStore.Get(691))).FirstOrDefault() ?? string.Empty; } }

        public string Text8 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 57691), ConstantStore.Get(692)), StringDecoder.Decode(StringStore.Get("", 57610), ConstantStore.Get(693))).FirstOrDefault() ?? string.Empty; } }

        /// <summary>
        /// Returns the whole array, which may be empty, instead of only its first entry.
        /// </summary>
        public string[] Values1 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 63104), ConstantStore.Get(694)), StringDecoder.Decode(StringStore.Get("", 61787), ConstantStore.Get(695))); } }

        public string[] Values2 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 63088), ConstantStore.Get(696)), StringDecoder.Decode(StringStore.Get("", 59907), ConstantStore.Get(659))); } }

        public string[] SystemDriveValues
        {
            get
            {
                var values = WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 57910), ConstantStore.Get(697)), StringDecoder.Decode(StringStore.Get("", 57714), ConstantStore.Get(698)));
                // A non-empty result from the direct query wins, and the root-matching lookup
                // below runs only when it is empty.
                if (values.Length != 0) { return values; }

                var systemRoot = Path.GetTempPath();
                // Reduces the temp path to its root without trailing separators. For example,
                // "C:\Users\x\AppData\Local\Temp\" becomes "C:\", and then "C:".
                if (systemRoot != null) { systemRoot = Path.GetPathRoot(systemRoot).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }

                List<string> candidates = new List<string>();

                foreach (Dictionary<string, object> row in WmiQuery.GetRows(StringDecoder.Decode(StringStore.Get("", 63132), ConstantStore.Get(699))))
                {
                    var value = row[StringDecoder.Decode(StringStore.Get("", 58839), ConstantStore.Get(700))] as string;
                    // Rows whose value is missing, not a string, or empty are skipped entirely and
                    // never become candidates.
                    if (string.IsNullOrEmpty(value)) { continue; }
                    var firstRoot = row[StringDecoder.Decode(StringStore.Get("", 59265), ConstantStore.Get(701))] as string;
                    var secondRoot = row[StringDecoder.Decode(StringStore.Get("", 59213), ConstantStore.Get(702))] as string;

                    // The comparison is ordinal, so "c:" does not match "C:". A match on either
                    // root field ends the search with that one value.
                    if (string.Equals(firstRoot, systemRoot, StringComparison.Ordinal) || string.Equals(secondRoot, systemRoot, StringComparison.Ordinal))
                    {
                        return new string[] { value };
                    }
                    else
                    {
                        candidates.Add(value);
                    }
                }

                // When no row matches the temp-path root, every non-empty value is returned in row
                // order, and this may be an empty array.
                return candidates.ToArray();
            }
        }

        public string Text9 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 62449), ConstantStore.Get(703)), StringDecoder.Decode(StringStore.Get("", 60678), ConstantStore.Get(704))).FirstOrDefault() ?? string.Empty; } }

        public string Text10 { get { return WmiQuery.GetValues(StringDecoder.Decode(StringStore.Get("", 63643), ConstantStore.Get(705)), StringDecoder.Decode(StringStore.Get("", 60067), ConstantStore.Get(706))).FirstOrDefault() ?? string.Empty; } }

        /// <summary>
        /// Hands back the first row's dictionary itself, or a new empty dictionary when the query
        /// yields no rows.
        /// </summary>
        public IDictionary<string, object> FirstRecord { get { foreach (Dictionary<string, object> row in WmiQuery.GetRows(StringDecoder.Decode(StringStore.Get("", 62367), ConstantStore.Get(707)))) { return row; } return new Dictionary<string, object>(); } }

        public WindowsSystemInfo() { }
    }

    internal sealed class WindowsPlatform : PlatformBase
    {
        /// <summary>
        /// The identifier is decoded again on every access instead of being stored.
        /// </summary>
        public override string Identifier { get { return StringDecoder.Decode(StringStore.Get("", 57801), ConstantStore.Get(708)); } }
    }
}
