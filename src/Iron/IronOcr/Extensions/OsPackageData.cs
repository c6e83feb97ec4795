/*
 * Identifies the host operating system as a display name, a lowercase normalized name, a version
 * and an optional codename. Each of the three public Detect methods runs a private probe, returns
 * null when that probe finds no version, and otherwise builds an instance whose codename is looked
 * up from the name and version. Linux reads /etc/os-release. macOS runs an external command and,
 * failing that, a second command whose JSON output is parsed. Windows takes the version the
 * runtime reports. Nothing is cached, so each call probes again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Represents an OS data structure.
    /// </summary>
    internal sealed class OsPackageData
    {
        /// <summary>Initializes a  new instance of an <see cref="OsPackageData"/> class.</summary>
        /// <param name="normalized">Normalized OS name.</param>
        /// <param name="name">OS name.</param>
        /// <param name="version">OS version (must only consist of [0-9.] chars.)</param>
        /// <param name="codename">OS arbitrary name (optional).</param>
        public OsPackageData(string normalized, string name, Version version, string codename = null)
        {
            Name = name;
            Normalized = normalized;
            Version = version;
            // A null codename becomes an empty string, so Codename is never null and ToString
            // prints a blank field when no codename is known.
            Codename = codename ?? string.Empty;
        }

        /// <summary>Gets the OS name.</summary>
        public string Name { get; }

        /// <summary>Gets the normalized name for this OS.</summary>
        public string Normalized { get; }

        /// <summary>Gets the OS version.</summary>
        public Version Version { get; }

        /// <summary>Gets the OS arbitrary name.</summary>
        public string Codename { get; }

        /// <summary>Returns a human readable string that represents this class.</summary>
        /// <returns></returns>
        public override string ToString()
        {
            return $"Os: {Name}, Normalized: {Normalized}, Version: {Version}, Codename: {Codename}";
        }

        /// <summary>Detects the host running OS on GNU/Linux systems.</summary>
        /// <returns>Instance of this class or null if it could not be detected.</returns>
        public static OsPackageData DetectLinux()
        {
            string normalized;
            Version version;
            if (!TryDetectLinux(out normalized, out version))
                return null;

            // Name keeps the capitalized form built by CapitalizeFirstLetter, while Normalized is
            // its lowercase form; for example, ID=ubuntu gives Name "Ubuntu" and Normalized
            // "ubuntu".
            return new OsPackageData(
                normalized.ToLowerInvariant(),
                normalized,
                version,
                DetectLinuxCodename(normalized, version));
        }

        /// <summary>Detects the host running OS on macOS systems.</summary>
        /// <returns>Instance of this class or null if it could not be detected.</returns>
        public static OsPackageData DetectMacOS()
        {
            var v = GetMacOSVersion();
            if (v == null)
                return null;

            // The macOS names are fixed strings; only the version and codename come from the
            // probe.
            return new OsPackageData("macos", "macOS", v, DetectMacOSCodename(v));
        }

        /// <summary>Detects the host running OS on Windows systems.</summary>
        /// <returns>Instance of this class or null if it could not be detected.</returns>
        public static OsPackageData DetectWindows()
        {
            var v = GetWindowsVersion();
            if (v == null)
                return null;

            return new OsPackageData("win", "Windows", v, DetectWindowsCodename(v));
        }

        private static Version GetWindowsVersion()
        {
            // Returns whatever version the runtime reports for the current OS; nothing here checks
            // that the host is actually Windows.
            return Environment.OSVersion.Version;
        }

        private static bool TryDetectLinux(out string os, out Version osVersion)
        {
            var osRelease = "/etc/os-release";
            os = null;
            osVersion = null;

            // Without the file, both outputs stay null and detection reports failure.
            if (!File.Exists(osRelease))
                return false;

            // Parse contents
            var linesOfFile = File.ReadAllLines(osRelease);
            string id = null;
            string versionIdLine = null;
            foreach (var line in linesOfFile)
            {
                // Only the first ID= line is used; "ID_LIKE=" and "VERSION_ID=" lines do not start
                // with "ID=", so they never match here.
                if (id == null && line.StartsWith("ID=", StringComparison.OrdinalIgnoreCase))
                {
                    // Substring(3) drops the key, Trim removes surrounding quotes and the Replace
                    // drops any inner double quotes; ID="debian" becomes debian and then Debian.
                    var entry = line.Substring(3).Trim('\'', '\"');
                    id = entry.Replace("\"", string.Empty);
                    id = CapitalizeFirstLetter(id);
                }

                // Substring(11) skips the eleven characters of "VERSION_ID=" before the same quote
                // stripping is applied.
                if (versionIdLine == null && line.StartsWith("VERSION_ID=", StringComparison.OrdinalIgnoreCase))
                {
                    var entry = line.Substring(11).Trim('\'', '\"');
                    versionIdLine = entry.Replace("\"", string.Empty);
                }

                // Scanning continues until both keys have been seen, so their order in the file
                // does not matter.
                if (id == null || versionIdLine == null)
                    continue;

                // An empty ID value becomes "unknown" and an empty version becomes "0".
                os = string.IsNullOrEmpty(id) ? "unknown" : id;
                versionIdLine = string.IsNullOrEmpty(versionIdLine) ? "0" : versionIdLine;
                // Version.TryParse needs at least two components, so a bare major version gets
                // ".0" appended: "10" becomes "10.0", while "18.04" parses as major 18, minor 4.
                if (versionIdLine.IndexOf(".", StringComparison.OrdinalIgnoreCase) < 0)
                    versionIdLine += ".0";

                // If parsing fails, every later line repeats the same attempt because both values
                // are already set, so the method ends false while os is already assigned.
                if (Version.TryParse(versionIdLine, out osVersion))
                    return true;
            }

            return false;
        }

        private static string DetectLinuxCodename(string os, Version osVersion)
        {
            // The match is on the lowercased name and the major version only; any other pair
            // yields null, which the constructor turns into an empty codename.
            switch (os.ToLowerInvariant())
            {
                case "debian" when osVersion.Major == 10:
                    return "debian-10";

                case "debian" when osVersion.Major == 9:
                    return "stretch";

                case "debian" when osVersion.Major == 8:
                    return "jessie";

                case "ubuntu" when osVersion.Major == 18:
                    return "bionic";

                case "ubuntu" when osVersion.Major == 16:
                    return "xenial";

                case "ubuntu" when osVersion.Major == 14:
                    return "trusty";

                default:
                    return null;
            }
        }

        private static Version GetMacOSVersion()
        {
            Version version;
            // The first command is tried first; the second command is consulted only when the
            // first yields no parsable version.
            if (TryGetMacOSProductVersion(out version))
                return version;

            if (TryGetMacOSProfilerVersion(out version))
                return version;

            return null;
        }

        private static bool TryGetMacOSProfilerVersion(out Version version)
        {
            version = null;
            var output = ExecuteCommand("profiler-command", "profiler-arguments");
            if (string.IsNullOrEmpty(output))
                return false;

            // The output is parsed as a JSON object; the null-conditional chain returns false when
            // the key, its first element or the version entry is absent.
            var software = JObject.Parse(output)["software-key"];
            var first = software?.FirstOrDefault();
            var versionToken = first?["version-key"];
            var versionText = versionToken?.ToString();
            if (string.IsNullOrEmpty(versionText))
                return false;

            // Takes the second space-separated word of the version text, so "A 10.15.7 B" gives
            // "10.15.7"; text with a single word yields null and returns false.
            var number = versionText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1);
            if (string.IsNullOrEmpty(number))
                return false;

            return Version.TryParse(number, out version);
        }

        private static bool TryGetMacOSProductVersion(out Version version)
        {
            version = null;
            var output = ExecuteCommand("version-command", "version-arguments");
            if (string.IsNullOrEmpty(output))
                return false;

            // The whole trimmed output must parse as a version; a single number such as "11" fails
            // because at least two components are required.
            return Version.TryParse(output, out version);
        }

        private static string DetectMacOSCodename(Version version)
        {
            // Major 10 is mapped by minor version 0 to 15, major 11 maps to "macos-11", and every
            // other version yields null; for example, 10.15.7 gives "macos-10.15".
            switch (version.Major)
            {
                case 10:
                    switch (version.Minor)
                    {
                        case 0:
                            return "macos-10.0";
                        case 1:
                            return "macos-10.1";
                        case 2:
                            return "macos-10.2";
                        case 3:
                            return "macos-10.3";
                        case 4:
                            return "macos-10.4";
                        case 5:
                            return "macos-10.5";
                        case 6:
                            return "macos-10.6";
                        case 7:
                            return "macos-10.7";
                        case 8:
                            return "macos-10.8";
                        case 9:
                            return "macos-10.9";
                        case 10:
                            return "macos-10.10";
                        case 11:
                            return "macos-10.11";
                        case 12:
                            return "macos-10.12";
                        case 13:
                            return "macos-10.13";
                        case 14:
                            return "macos-10.14";
                        case 15:
                            return "macos-10.15";
                        default:
                            return null;
                    }

                case 11:
                    return "macos-11";

                default:
                    return null;
            }
        }

        private static string DetectWindowsCodename(Version version)
        {
            // Always returns null, so every Windows instance has an empty Codename.
            return null;
        }

        private static string CapitalizeFirstLetter(string text)
        {
            // An empty string is returned unchanged, since uppercasing it gives the same empty
            // string.
            if (text.Length <= 0)
                return text.ToUpperInvariant();

            // Only the first character is uppercased and the rest lowercased; "dEBIAN" becomes
            // "Debian".
            return char.ToUpperInvariant(text[0]).ToString() + text.Substring(1).ToLowerInvariant();
        }

        private static string ExecuteCommand(string shellCommand, string shellCmdOptions)
        {
            using (var p = new Process
            {
                StartInfo =
                {
                    FileName = shellCommand,
                    Arguments = shellCmdOptions,
                    RedirectStandardOutput = true,
                    UseShellExecute = false
                }
            })
            {
                // A process that does not start yields an empty string, which the callers treat as
                // "no version found".
                if (!p.Start())
                    return string.Empty;

                // Standard output is read to the end before waiting for exit so the child cannot
                // block on a full output pipe, and TrimEnd drops the trailing newline before the
                // text is parsed.
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.TrimEnd();
            }
        }
    }
}
