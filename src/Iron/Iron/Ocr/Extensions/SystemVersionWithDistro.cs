/*
 * Describes the running environment as an OS name, a display name, a Version and optional detail
 * text, built by a set of Detect factory methods. DetectOperatingSystem first classifies the
 * environment through GetRuntimeDirectory and then calls the matching detector; RuntimeEnvironment
 * calls the detectors directly in its own order. Linux details come from parsing /proc/version.
 * The other detectors take Environment.OSVersion.Version and map its numbers to code names. A
 * detector returns null when it cannot produce a version, and callers must handle that.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A class for the OS Version with the Distro info (additional information)
    /// </summary>
    internal class SystemVersionWithDistro
    {
        /// <summary>
        /// The OS
        /// </summary>
        public string OSName { get; }
        /// <summary>
        /// OS Name as displayed in a friendlier way.
        /// </summary>
        public string OSDisplayName { get; }

        /// <summary>
        /// The OS Version
        /// </summary>
        public Version Version { get; }
        /// <summary>
        /// OS Distribution and Version detailed display.
        /// </summary>
        public string DetailedDisplayName { get; }

        /// <summary>
        /// DetailedDisplayName is set to "" when none is given, so it is never null; the other
        /// arguments are stored without checks.
        /// </summary>
        internal SystemVersionWithDistro(
            string osName, string osDisplayName,
            Version version,
            string? detailedDisplayName = null)
        {
            OSDisplayName = osDisplayName;
            OSName = osName;
            Version = version;
            DetailedDisplayName = detailedDisplayName ?? string.Empty;
        }

        /// <summary>
        /// Detect the OS rather than the .Net Framework runtime. Use this when the host machine operating system matters.
        /// </summary>
        /// <returns></returns>
        public static SystemVersionWithDistro DetectOperatingSystem()
        {
            // Unknown, and any value without a case, goes to the default branch and returns null
            // despite the non-nullable return type; the chosen detector may also return null.
            switch (GetRuntimeDirectory())
            {
                case RuntimeDirectory.Windows:
                    return DetectWindows();
                case RuntimeDirectory.Linux:
                    return DetectLinux();
                case RuntimeDirectory.AppleMacOS:
                    return DetectAppleMacOS();
                case RuntimeDirectory.VisualStudio:
                    return DetectVisualStudio();
                case RuntimeDirectory.DotNetCore:
                    return DetectDotNetCore();
                default:
                    return null!;
            }
        }

        public override string ToString()
        {
            return "OSDisplayName : " + OSDisplayName
                + " OSName : " + OSName
                + " Version : " + $"{Version}" // cannot be null 
                + " OSDistribution : " + DetailedDisplayName;// may return as "Empty", but not null.
        }

        /// <summary>
        /// Detect .Net Core
        /// </summary>
        /// <returns></returns>
        internal static SystemVersionWithDistro? DetectDotNetCore()
        {
            // The version reported is the host OS version from Environment.OSVersion, not the
            // runtime version, and the code name is derived from its major number.
            if (RuntimeEnvironment.IsDotNetCore())
                return new SystemVersionWithDistro(StringTable.Get(2678), StringTable.Get(2682), Environment.OSVersion.Version, DetectDotNetCoreCodeName(Environment.OSVersion.Version));
            return null;
        }

        /// <summary>
        /// Detect Linux
        /// </summary>
        /// <returns></returns>
        internal static SystemVersionWithDistro? DetectLinux()
        {
            string? distribution;
            Version? version;
            // No result unless /proc/version gave both a name and a parsed gcc version.
            if (!TryGetUnixName(out distribution, out version))
                return null;
     
            string? lowercaseOsName = distribution?.ToLowerInvariant();
            // OSName is the lowercased distribution and OSDisplayName keeps its original casing;
            // both are non-null here because TryGetUnixName succeeded.
            return new SystemVersionWithDistro(lowercaseOsName!, distribution!, version!, DetectLinuxCodeName(distribution, version));
        }

        /// <summary>
        /// Detect Apple MacOS
        /// </summary>
        /// <returns></returns>
        internal static SystemVersionWithDistro? DetectAppleMacOS()
        {
            Version? version = DetectMacOSVersion();
            if (version == null)
                return null;

            // For example, a version with major 13 yields "macos" with detail "Ventura".
            return new SystemVersionWithDistro("macos", "MacOS", version, DetectMacOSCodeName(version));
        }

        /// <summary>
        /// Detect Visual Studio or a test host
        /// </summary>
        /// <returns></returns>
        internal static SystemVersionWithDistro? DetectVisualStudio()
        {
            // Takes its version from the same source as the macOS detector, Environment.OSVersion,
            // and attaches no detail text.
            Version? version = DetectMacOSVersion();
            if (version == null)
                return null;

            return new SystemVersionWithDistro(StringTable.Get(2648), StringTable.Get(2592), version, null);
        }

        internal static SystemVersionWithDistro? DetectWindows()
        {
            Version? version = DetectWindowsVersion();
            if (version == null)
                return null;

            // DetectWindowsCodeName always returns null, so the detail text for Windows is always
            // "".
            return new SystemVersionWithDistro(StringTable.Get(2600), StringTable.Get(2608), version, DetectWindowsCodeName(version));
        }

        internal static Version? DetectWindowsVersion() => Environment.OSVersion.Version;

        internal static bool TryGetUnixName(out string? name, out Version? version)
        {
            // Both outputs start as null, so a missing file returns false with both null; a
            // partial parse can still return false with name set.
            name = null;
            version = null;

            // Only lines beginning with the first prefix or containing the second are read, compared case-insensitively.
            const string unixFile = "/proc/version";

            if (File.Exists(unixFile))
            {
                var lines = File.ReadAllLines(unixFile);
                var prefix1 = "Linux version ";
                var prefix2 = "gcc version ";
                var ok = false;

                // A line can pass both tests. A later matching line overwrites name and version,
                // and ok reflects only the last gcc line parsed.
                foreach (var line in lines.Where(x => x.StartsWith(prefix1, StringComparison.OrdinalIgnoreCase) || x.IndexOf(prefix2, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    if (line.StartsWith(prefix1, StringComparison.OrdinalIgnoreCase))
                    {
                        // Everything after the prefix becomes the name, with "(" removed and
                        // sentence-cased; "Linux version 6.1.0 (Debian)" gives "6.1.0 debian)".
                        var remains = line.Substring(prefix1.Length);
                        var version1 = remains.Trim(' ', '\t').Replace("(", string.Empty);
                        var n = ToSentenceCase(version1);
                        // An empty remainder falls back to "Unix".
                        name = (string.IsNullOrEmpty(n)) ? "Unix" : n;
                    }

                    if (line.IndexOf(prefix2, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        var remains = line.Substring(line.IndexOf(prefix2, StringComparison.OrdinalIgnoreCase) + prefix2.Length);
                        var version2 = remains.Trim(' ', '\t').Split(' ')[0].Replace("(", string.Empty);
                        version2 = version2 == "" ? "0.0.0.0" : version2;
                        // If the token lacks a string-table marker, a string-table suffix is
                        // appended before parsing. A failed Version.TryParse leaves version null
                        // and ok false.
                        if (version2.IndexOf(StringTable.Get(2758), StringComparison.OrdinalIgnoreCase) < 0) version2 = version2 + StringTable.Get(2752);
                        ok = Version.TryParse(version2, out version);
                    }
                }
                // Needs both a name and a successful parse; reading the file can still throw, for
                // example when access is denied.
                return (name != null && ok == true);
            }
            return false;
        }

        /// <summary>
        /// Maps the major version passed in by DetectDotNetCore to a table name; majors outside 5
        /// to 15 yield null.
        /// </summary>
        private static string? DetectDotNetCoreCodeName(Version version)
        {
            if (version == null) return null;
            switch (version.Major)
            {
                case 5: return StringTable.Get(2763);
                case 6: return StringTable.Get(2776);
                case 7: return StringTable.Get(2732);
                case 8: return StringTable.Get(2743);
                case 9: return StringTable.Get(2744);
                case 10: return StringTable.Get(2688);
                case 11: return StringTable.Get(2704);
                case 12: return StringTable.Get(2912);
                case 13: return StringTable.Get(2934);
                case 14: return StringTable.Get(2943);
                case 15: return StringTable.Get(2900);
                default: return null;
            }
        }

        internal static string? DetectLinuxCodeName(string? distro, Version? version)
        {
            if (distro == null || version == null) return null;
            // The distribution is lowercased before it is compared with the table names.
            var distroName = distro.ToLowerInvariant();

            if (distroName == StringTable.Get(2850))
            {
                switch (version.Major)
                {
                    case 13: return StringTable.Get(2872);
                    case 12: return StringTable.Get(2823);
                    case 11: return StringTable.Get(2836);
                    case 10: return StringTable.Get(2841);
                    case 9: return StringTable.Get(3040);
                    case 8: return StringTable.Get(3060);
                    default: return null;
                }
            }
            else if (distroName == StringTable.Get(2869))
            {
                // For the second distribution the major version is shifted by a table offset, so
                // cases 0 to 7 are relative to that base; values such as 1 and 3 return null.
                switch (version.Major - NumberTable.Get(26))
                {
                    case 0: return StringTable.Get(3071);
                    case 2: return StringTable.Get(3014);
                    case 4: return StringTable.Get(3017);
                    case 5: return StringTable.Get(3027);
                    case 6: return StringTable.Get(2983);
                    case 7: return StringTable.Get(2989);
                    default: return null;
                }
            }
            return null;
        }

        internal static Version? DetectMacOSVersion() => Environment.OSVersion.Version;

        internal static string? DetectMacOSCodeName(Version version)
        {
            var major = version.Major;
            switch (major)
            {
                // For example, 14.2 gives "Sonoma". For major 10 the minor number picks the name,
                // so 10.15.7 gives "Catalina" and 10.16 gives null.
                case 14: return "Sonoma";
                case 13: return "Ventura";
                case 12: return "Monterey";
                case 11: return "Big Sur";
                case 10:
                    var minor = version.Minor;
                    switch (minor)
                    {
                        case 15: return "Catalina";
                        case 14: return "Mojave";
                        case 13: return "High Sierra";
                        case 12: return "Sierra";
                        case 11: return "El Capitan";
                        case 10: return "Yosemite";
                        case 9: return "Mavericks";
                        case 8: return "Mountain Lion";
                        case 7: return "Lion";
                        case 6: return "Snow Leopard";
                        case 5: return "Leopard";
                        case 4: return "Tiger";
                        case 3: return "Panther";
                        case 2: return "Jaguar";
                        case 1: return "Puma";
                        case 0: return "Cheetah";
                        default: return null;
                    }
                default: return null;
            }
        }

        /// <summary>
        /// Always returns null, whatever the version.
        /// </summary>
        private static string? DetectWindowsCodeName(Version version) => null;

        internal static string ToSentenceCase(string str)
        {
            // For example, "UBUNTU" gives "Ubuntu". An empty string comes back unchanged, and a
            // null argument throws NullReferenceException when Length is read.
            if (str.Length > 0)
                return char.ToUpperInvariant(str[0]) + str.Substring(1).ToLowerInvariant();
            return str.ToUpperInvariant();
        }

        /// <summary>
        /// Get the Runtime Environment
        /// </summary>
        public static RuntimeDirectory GetRuntimeDirectory()
        {
            // Order matters: an IDE or test host beats .NET Core, which beats every file-system
            // probe below, and the first match returns.
            if (RuntimeEnvironment.IsVisualStudio() || RuntimeEnvironment.IsMicrosoftTest())
                return RuntimeDirectory.VisualStudio;

            if (RuntimeEnvironment.IsDotNetCore())
                return RuntimeDirectory.DotNetCore;

            string envDir = Environment.GetEnvironmentVariable("DOTNET_ROOT");
            // A DOTNET_ROOT that is non-empty, contains "dotnet" (case-sensitive) and names an
            // existing directory is classified as Windows before any file probe runs.
            if (!String.IsNullOrEmpty(envDir) && envDir.Contains("dotnet") && Directory.Exists(envDir))
                return RuntimeDirectory.Windows;

            string filename = "/var/task/LambdaBootstrap";

            // When this file exists the result is decided here and the later probe is skipped:
            // Linux if its text starts with "export DOTNET_ROOT" (case ignored), otherwise
            // Unknown.
            if (File.Exists(filename))
            {
                string text = File.ReadAllText(filename);
                if (text.StartsWith("export DOTNET_ROOT", StringComparison.OrdinalIgnoreCase))
                    return RuntimeDirectory.Linux;
                else                                 
                    return RuntimeDirectory.Unknown;
            }

            // This is a second marker file, followed by a macOS check. That check passes whenever
            // Environment.OSVersion supplies a non-null version.
            if (File.Exists(StringTable.Get(3213)))
            {
                if (DetectAppleMacOS() != null)
                    return RuntimeDirectory.AppleMacOS;
                return RuntimeDirectory.Unknown;
            }

            return RuntimeDirectory.Unknown;
        }

        /// <summary>
        /// GetRuntimeDirectory produces these values and DetectOperatingSystem switches on them;
        /// Unknown goes to its default branch.
        /// </summary>
        public enum RuntimeDirectory
        {
            Windows = 0,
            Linux = 1,
            DotNetCore = 2,
            AppleMacOS = 3,
            VisualStudio = 4,
            Unknown = 5,
        }
    }
}
