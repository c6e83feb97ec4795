/*
 * Detects the host operating system and describes it as a distro name, a display name, a version
 * and an optional release name. Determine asks GetOSPackageManager for a category, which probes
 * cloud and IIS hints from RuntimeBasic, a test environment variable and marker files, and then
 * hands off to one of the per-platform builders. The builders read either /etc/os-release or
 * Environment.OSVersion and attach a release name from lookup tables keyed on the major version,
 * and for 10.x on the minor. Each builder returns null when its source is missing or cannot be
 * parsed, and the resulting objects are immutable.
 */
using System;
using System.IO;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Immutable description of the detected OS; ToString renders it as a JSON-like fragment
    /// followed by the pretty name.
    /// </summary>
    internal class OSVersion
    {
        /// <summary>
        /// Categories that GetOSPackageManager returns and Determine switches on; Unknown reaches
        /// the default branch and produces null.
        /// </summary>
        public enum OSPackageManager
        {
            Apt = 0,
            Dnf = 1,
            Windows = 2,
            Brew = 3,
            Cloud = 4,
            Unknown = 5
        }

        /// <summary>
        /// The first argument becomes OSName and the second becomes OSDistroName. A null prettyName
        /// is stored as an empty string, so OSPrettyName is never null.
        /// </summary>
        internal OSVersion(string name, string DistroName, Version version, string prettyName = null)
        {
            OSDistroName = DistroName;
            OSName = name;
            Version = version;
            OSPrettyName = prettyName ?? string.Empty;
        }

        public string OSDistroName { get; }
        public string OSName { get; }
        public Version Version { get; }
        public string OSPrettyName { get; }

        /// <summary>
        /// Returns null for Unknown, or when the chosen builder cannot produce a version, so
        /// callers must handle null.
        /// </summary>
        public static OSVersion Determine()
        {
            switch (GetOSPackageManager())
            {
                case (OSVersion.OSPackageManager.Apt):
                    return AptOsVersion();
                case (OSVersion.OSPackageManager.Dnf):
                    return AptOsVersion();
                case (OSVersion.OSPackageManager.Brew):
                    return MacOsVersion();
                case (OSVersion.OSPackageManager.Cloud):
                    return DnfOsVersion();
                case (OSVersion.OSPackageManager.Windows):
                    return DiscoverWindowsOS();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The "PackageManager" key carries OSDistroName; for example, "Debian", "debian", 11.0 and
        /// "Bullseye" render as { "PackageManager": "Debian", "Name": "debian", "Version": "11.0" }
        /// Bullseye.
        /// </summary>
        public override string ToString()
        {
            return
                "{ \"PackageManager\": \"" + OSDistroName +
                "\", \"Name\": \"" + OSName +
                "\", " +
                string.Format("\"Version\": \"{0}\"", Version) +
                " } " +
                OSPrettyName
            ;
        }

        /// <summary>
        /// Returns null unless RuntimeBasic.IsIis reports an IIS-hosted process, so an ordinary
        /// Windows process gets null here.
        /// </summary>
        internal static OSVersion DiscoverWindowsOS()
        {
            if (RuntimeBasic.IsIis()) { return new OSVersion("Windows", "Windows", System.Environment.OSVersion.Version, DeterminePrettyName(System.Environment.OSVersion.Version)); } else { return null; }
        }

        /// <summary>
        /// OSName is the lowercased distro name and OSDistroName is the capitalized form. For
        /// example, NAME=debian with VERSION_ID="11" gives "debian", "Debian", 11.0 and "Bullseye".
        /// </summary>
        internal static OSVersion AptOsVersion()
        {
            string distroName;
            Version version;
            if (!ParseAptOsFile(out distroName, out version)) { return null; }
            return new OSVersion(distroName?.ToLowerInvariant(), distroName, version, DetermineAptOsName(distroName, version));
        }

        /// <summary>
        /// The version comes from the runtime, not from a file; MacOsPrettyName is called only once
        /// the version is known to be non-null.
        /// </summary>
        internal static OSVersion MacOsVersion()
        {
            Version version = DeterminMacOSVersion();
            if (version != null) { return new OSVersion("macOS", "Darwin", version, MacOsPrettyName(version)); } else { return null; }
        }

        internal static OSVersion DnfOsVersion()
        {
            Version version = DeterminMacOSVersion();
            if (version != null) { return new OSVersion("AlmaLinux", "AlmaLinux", version, null); } else { return null; }
        }

        /// <summary>
        /// The release name is always null, because DetermineAlpineLinuxReleaseName returns null
        /// for every version.
        /// </summary>
        internal static OSVersion AlpineLinuxOsVersion()
        {
            Version version = DetermineAlpineLinuxVersion();
            if (version == null) { return null; }
            return new OSVersion("Alpine", "Alpine", version, DetermineAlpineLinuxReleaseName(version));
        }

        internal static Version DetermineAlpineLinuxVersion()
        {
            return System.Environment.OSVersion.Version;
        }

        /// <summary>
        /// Scans /etc/os-release, keeping only lines that start with NAME or VERSION_ID. It returns
        /// true only when a name was seen and the last VERSION_ID line parsed. A missing file
        /// returns false and leaves both outputs null.
        /// </summary>
        internal static bool ParseAptOsFile(out string distroName, out Version version)
        {
            distroName = null;
            version = null;

            string file = @"/etc/os-release";
            if (!File.Exists(file)) { return false; }

            var lines = File.ReadAllLines(file);
            bool versionOk = false;

            foreach (var line in lines.Where(s => s.StartsWith("NAME", StringComparison.Ordinal) || s.StartsWith("VERSION_ID", StringComparison.Ordinal)))
            {
                if (line.StartsWith("NAME", StringComparison.Ordinal))
                {
                    // Takes everything after the first '='. A line with no '=' has IndexOf -1, so
                    // Substring(0) keeps the whole line.
                    string rawName = line.Substring(1 + line.IndexOf('='));
                    // distroNameCapitalize upper-cases the first character and lower-cases the
                    // rest, so "AlmaLinux" becomes "Almalinux". An empty result becomes "Unknown".
                    distroName = distroNameCapitalize(rawName.Trim('"', ' ').Replace(@"GNU/Linux", string.Empty));
                    distroName = distroName == string.Empty ? @"Unknown" : distroName;
                }

                if (line.StartsWith("VERSION_ID", StringComparison.Ordinal))
                {
                    string rawVersion = (line.Substring(1 + line.IndexOf('=')));
                    string versionText = rawVersion.Trim('"', ' ').Replace(@"GNU/Linux", string.Empty);
                    // An empty value becomes "0.0", and a value without a dot gets ".0" appended
                    // because Version.TryParse rejects a single component; "12" becomes "12.0".
                    versionText = versionText == string.Empty ? @"0.0" : versionText;
                    if (versionText.IndexOf(@".", StringComparison.Ordinal) < 0) versionText = versionText + ".0";

                    // versionOk reflects only the last VERSION_ID line. A failed parse sets
                    // version to null and makes the method return false.
                    versionOk = Version.TryParse(versionText, out version);
                }
            }

            return distroName != null && versionOk;
        }

        /// <summary>
        /// Maps the major version through an offset of 14: major 20 gives case 6, which is "Focal
        /// Fossa". Majors outside 14–24 and a null version give null.
        /// </summary>
        private static string DeterminePrettyName(Version version)
        {
            if (version == null) { return null; }

            var major = version.Major;

            switch (major - 14)
            {
                case 0: // => 14
                    return "Trusty Tahr";
                case 1: // => 15
                    return "Vivid Vervet";
                case 2: // => 16
                    return "Xenial Xerus";
                case 3: // => 17
                    return "Zesty Zapus";
                case 4: // => 18
                    return "Artful Aardvark";
                case 5: // => 19
                    return "Bionic Beaver";
                case 6: // => 20
                    return "Focal Fossa";
                case 7: // => 21
                    return "Groovy Gorilla";
                case 8: // => 22
                    return "Hirsute Hippo";
                case 9: // => 23
                    return "Impish Indri";
                case 10: // => 24
                    return "Noble Numbat";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Compares the distro case-insensitively through ToLowerInvariant. Debian majors 8–13 use
        /// an offset of 8, so 12 gives case 4, "Bookworm". Alpine majors 40, 42 and 44–47 share one
        /// name. Any other distro or major, and a null argument, give null.
        /// </summary>
        private static string DetermineAptOsName(string distro, Version version)
        {
            if (distro == null || version == null) { return null; }

            switch (distro.ToLowerInvariant())
            {
                case ("debian"):
                    switch (version.Major - 8)
                    {
                        case 5: // => 13
                            return "Trixie";
                        case 4: // => 12
                            return "Bookworm";
                        case 3: // => 11
                            return "Bullseye";
                        case 2: // => 10
                            return "Buster";
                        case 1: // => 9
                            return "Stretch";
                        case 0: // => 8
                            return "Jessie";
                        default:
                            return null;
                    }
                case ("alpine"):
                    switch (version.Major - 40)
                    {
                        case 0:
                            return "Quokka";
                        case 2:
                            return "Quokka";
                        case 4:
                            return "Quokka";
                        case 5:
                            return "Quokka";
                        case 6:
                            return "Quokka";
                        case 7:
                            return "Quokka";
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the version the runtime reports for the current OS; no file is read.
        /// </summary>
        internal static Version DeterminMacOSVersion()
        {
            return System.Environment.OSVersion.Version;
        }

        /// <summary>
        /// Majors 11–14 map directly to names. For major 10 the minor chooses the name, so 10.15
        /// gives "Catalina". Anything else gives null. The version must not be null, because Major
        /// is read without a check.
        /// </summary>
        private static string MacOsPrettyName(Version version)
        {
            var major = version.Major;

            switch (major - 10)
            {
                case 4: // => 14
                    return "Sonoma";
                case 3: // => 13
                    return "Ventura";
                case 2: // => 12
                    return "Monterey";
                case 1: // => 11
                    return "Big Sur";
                case 0: // => 10.x
                    switch (version.Minor)
                    {
                        case 15:
                            return "Catalina";
                        case 14:
                            return "Mojave";
                        case 13:
                            return "High Sierra";
                        case 12:
                            return "Sierra";
                        case 11:
                            return "El Capitan";
                        case 10:
                            return "Yosemite";
                        case 9:
                            return "Mavericks";
                        case 8:
                            return "Mountain Lion";
                        case 7:
                            return "Lion";
                        case 6:
                            return "Snow Leopard";
                        case 5:
                            return "Leopard";
                        case 4:
                            return "Tiger";
                        case 3:
                            return "Panther";
                        case 2:
                            return "Jaguar";
                        case 1:
                            return "Puma";
                        case 0:
                            return "Cheetah";
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }

        private static string DetermineAlpineLinuxReleaseName(Version version)
        {
            return null;
        }

        /// <summary>
        /// Uses invariant culture; an empty string comes back empty. A null argument would throw on
        /// Length, but ParseAptOsFile always passes the string returned by Substring and Replace.
        /// </summary>
        private static string distroNameCapitalize(string distroName)
        {
            var lenStr = distroName.Length;
            if (lenStr > 0) return char.ToUpperInvariant(distroName[0]).ToString() + distroName.Substring(1).ToLowerInvariant(); else return distroName.ToUpperInvariant();
        }

        /// <summary>
        /// The order of checks decides the result: cloud beats IIS, which beats the test variable
        /// and the file probes. MY_LIB_TEST_PM forces Apt only when it contains "apt" and names an
        /// existing directory.
        /// </summary>
        public static OSVersion.OSPackageManager GetOSPackageManager()
        {
            if (RuntimeBasic.IsAzureAppService() || RuntimeBasic.IsAws()) { return OSVersion.OSPackageManager.Cloud; }
            if (RuntimeBasic.IsIis()) { return OSVersion.OSPackageManager.Windows; }

            string _testPacMan = Environment.GetEnvironmentVariable("MY_LIB_TEST_PM");
            if (!string.IsNullOrEmpty(_testPacMan) && _testPacMan.Contains("apt") && Directory.Exists(_testPacMan)) { return OSVersion.OSPackageManager.Apt; }

            // A redhat-release file that does not start with "AlmaLinux" returns Unknown at once,
            // before the macOS probe runs.
            if (File.Exists(@"/etc/redhat-release"))
            {
                string RedhatRelease = File.ReadAllText(@"/etc/redhat-release");
                if (RedhatRelease.StartsWith(@"AlmaLinux", StringComparison.Ordinal)) { return OSVersion.OSPackageManager.Dnf; } else { return OSVersion.OSPackageManager.Unknown; }
            }

            // The presence of this plist marks macOS; Brew is returned only if MacOsVersion
            // produces a version.
            if (File.Exists(@"/System/Library/CoreServices/SystemVersion.plist"))
            {
                if (OSVersion.MacOsVersion() != null) { return OSVersion.OSPackageManager.Brew; }
                return OSVersion.OSPackageManager.Unknown;
            }
            return OSVersion.OSPackageManager.Unknown;
        }
    }
}
