/*
 * Describes the host operating system as a name, a display name, a version and an optional release
 * codename. GetOperatingSystemDetails reads /etc/os-release through GetLinuxDistribution and maps
 * Ubuntu and Debian major versions to codenames. GetWindowsDetails and GetMacOsDetails take the
 * version from Environment.OSVersion, mapping macOS 10.x and 11 to codenames while Windows gets
 * none. Each factory returns null when no version is found. GetProcessOutput runs a command and
 * returns its trimmed standard output for the helpers that query uname and sw_vers.
 */
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Iron.Ocr.Extensions
{
    internal class SystemDetails
    {
        private readonly string _name;
        private readonly string _friendlyName;
        private readonly System.Version _version;
        private readonly string _otherInfo;

        /// <summary>
        /// The constructor stores the arguments in order: Name returns name and FriendlyName
        /// returns friendlyName.
        /// </summary>
        internal SystemDetails(string name, string friendlyName, System.Version version, string otherInfo = null)
        {
            _name = name;
            _friendlyName = friendlyName;
            _version = version;
            // A null otherInfo becomes empty, so OtherInfo is never null. For example,
            // GetWindowsName always gives null, which ends up as an empty string here.
            _otherInfo = otherInfo ?? string.Empty;
        }

        public string Name => _name;

        public string FriendlyName => _friendlyName;

        public System.Version Version => _version;

        public string OtherInfo => _otherInfo;

        public override string ToString()
        {
            const string details = "Name: {0}, FriendlyName: {1}, Version: {2}, OtherInfo: {3}";
            // string.Format renders a null argument as empty, so a missing version prints as
            // "Version: ".
            return string.Format(details, Name, FriendlyName, Version, OtherInfo);
        }

        /// <summary>
        /// Determines the Operating System Details
        /// </summary>
        /// <returns></returns>
        public static SystemDetails GetOperatingSystemDetails()
        {
	      bool dtl;
            string OSname;
            System.Version versionObj;
            dtl = GetLinuxDistribution(out OSname, out versionObj);
		
            // Null is returned when /etc/os-release is missing or no VERSION_ID in it parses as a
            // version.
            if (!dtl)
                return null;

            // The lower-cased name is passed as the name argument, which becomes
            // Name.
            return new SystemDetails(OSname.ToLowerInvariant(), OSname, versionObj, GetLinuxDistributionName(OSname, versionObj));
        }

        /// <summary>
        /// Determines the Operating System Details
        /// </summary>
        /// <returns></returns>
        public static SystemDetails GetMacOsDetails()
        {
            var fxVersion = GetMacOsVersion();
            // The codename comes from the major and minor numbers, and is null outside the mapped
            // range.
            return fxVersion != null ? new SystemDetails("MacOS", "MacOS", fxVersion, GetMacOsName(fxVersion)) : null;
        }

        /// <summary>
        /// Determines the Windows Details
        /// </summary>
        /// <returns></returns>
        public static SystemDetails GetWindowsDetails()
        {
            var fxVersion = GetWindowsVersion();
            return fxVersion != null ? new SystemDetails("Windows", "Windows", fxVersion, GetWindowsName(fxVersion)) : null;
        }

        #region Version Methods

        /// <summary>
        /// Retrieves the OS details without referring to RuntimeInformation
        /// </summary>
        /// <returns></returns>
        internal static System.Version GetWindowsVersion()
        {
            // The same Environment.OSVersion source also backs GetMacOsVersion, so the two
            // factories differ only in the name and codename they attach.
            return System.Environment.OSVersion.Version;
        }

        internal static bool GetLinuxDistribution(out string distribution, out System.Version version)
        {
            distribution = null;
            version = null;

            const string OSInformationPath = "/etc/os-release";
            if (!System.IO.File.Exists(OSInformationPath))
                return false;

            // File read errors are not caught here and propagate to the caller.
            var lines = System.IO.File.ReadAllLines(OSInformationPath);
            string name = null;
            string versionString = null;
            foreach (var statement in lines)
            {
                // Only the first NAME= line is used. PRETTY_NAME= does not start with NAME=, so it
                // is never picked up. Substring(5) drops the "NAME=" prefix.
                if (name == null && statement.StartsWith("NAME=", System.StringComparison.OrdinalIgnoreCase))
                {
                    var value = statement.Substring(5);
                    // Quotes are trimmed, "LTS" is removed, and the result is capitalized. For
                    // example, NAME="ubuntu" becomes "Ubuntu".
                    name = value.Trim('\"', '\'');
                    name = name.Replace("LTS", string.Empty);
                    name = GetDistributionName(name);
                }

                if (versionString == null && statement.StartsWith("VERSION_ID=", System.StringComparison.OrdinalIgnoreCase))
                {
                    // Substring(11) drops the "VERSION_ID=" prefix.
                    var value = statement.Substring(11);
                    versionString = value.Trim('\"', '\'').Replace("LTS", string.Empty);
                }

                // Once both values are known, this block runs on that line and on every later
                // line, and it returns on the first successful parse.
                if (name != null && versionString != null)
                {
                    // An empty name falls back to "linux".
                    distribution = string.IsNullOrEmpty(name) ? "linux" : name;
                    versionString = string.IsNullOrEmpty(versionString) ? "0.0.0.0" : versionString;
                    // Version.TryParse needs at least two components, so a lone major number is
                    // extended. For example, "11" becomes "11.0", "20.04" parses as 20.4, and an
                    // empty value becomes 0.0.0.0.
                    if (versionString.IndexOf(".", System.StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        versionString += ".0";
                    }

                    // A failed parse leaves version null. Name and versionString are already
                    // fixed, so the scan continues to the end and returns false.
                    if (System.Version.TryParse(versionString, out version))
                        return true;
                }
            }

            return false;
        }

        private static string GetLinuxDistributionName(string OSname, System.Version version)
        {
            // The lower-cased name must match exactly. For example, Ubuntu with major 20 gives
            // "focal", while any unlisted distribution or major version gives null, which becomes
            // an empty OtherInfo.
            switch (OSname.ToLowerInvariant())
            {
                case "ubuntu":
                    switch (version.Major)
                    {
                        case 16:
                            return "xenial";
                        case 18:
                            return "bionic";
                        case 20:
                            return "focal";

                    }

                    break;
                case "debian":
                    switch (version.Major)
                    {
                        case 8:
                            return "jessie";
                        case 9:
                            return "stretch";
                        case 10:
                            return "buster";
                    }

                    break;
            }

            return null;
        }

        internal static System.Version GetMacOsVersion()
        {
            return System.Environment.OSVersion.Version;
        }

        /// <summary>
        /// Retrieves the distribution detail for linux distributions in the "old fashioned way"
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private static bool GetLinuxVersion(out System.Version version)
        {
            version = null;
            string data = null;

            try
            {
                // A failure to start uname is swallowed and treated as no output.
                data = GetProcessOutput("uname", "-r");
            }
            catch
            {
                // ignored
            }

            if (string.IsNullOrEmpty(data))
                return false;

            // The output is parsed as JSON. The first child of VERSION_ID is then indexed by
            // "arm32" to find the text.
            JObject json = JObject.Parse(data);
            var VERSION_ID = json["VERSION_ID"]?.FirstOrDefault();

            JToken rev = VERSION_ID != null ? VERSION_ID["arm32"] : null;
            string stringfromjson = rev != null ? rev.ToString() : null;

            if (string.IsNullOrEmpty(stringfromjson))
                return false;

            // Splitting with null separators splits on whitespace, and the second token is taken.
            // For example, "x 1.2.3" yields 1.2.3, while a single token yields null and the method
            // returns false.
            string versionstring = stringfromjson.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1);

            if (!string.IsNullOrEmpty(versionstring))
                return System.Version.TryParse(versionstring, out version);

            return false;
        }

        private static bool GetMacOsVersion(out System.Version version)
        {
            version = null;
            string data = null;

            try
            {
                // sw_vers prints the product version on one line, which GetProcessOutput returns
                // trimmed of trailing whitespace.
                data = GetProcessOutput("sw_vers", "-productVersion");
            }
            catch
            {
                // ignored
            }

            // For example, "14.1" parses, while a bare "11" fails Version.TryParse and returns
            // false. A process failure also gives false.
            return (!string.IsNullOrEmpty(data)) ? System.Version.TryParse(data, out version) : false;
        }

        private static string GetMacOsName(System.Version version)
        {
            // Only 10.0 through 10.15 and any 11.x are named. Every other version, including 10.16
            // and above, gives null.
            switch (version.Major)
            {
                case 10:
                    switch (version.Minor)
                    {
                        case 15:
                            return "catalina";
                        case 14:
                            return "mojave";
                        case 13:
                            return "highsierra";
                        case 12:
                            return "sierra";
                        case 11:
                            return "elcapitan";
                        case 10:
                            return "yosemite";
                        case 9:
                            return "mavericks";
                        case 8:
                            return "mountainlion";
                        case 7:
                            return "lion";
                        case 6:
                            return "snowleopard";
                        case 5:
                            return "leopard";
                        case 4:
                            return "tiger";
                        case 3:
                            return "panther";
                        case 2:
                            return "jaguar";
                        case 1:
                            return "puma";
                        case 0:
                            return "cheetah";
                    }

                    break;

                case 11:
                    return "bigsur";
            }

            return null;
        }

        private static string GetWindowsName(System.Version version)
        {
            // No Windows codename is produced, so Windows OtherInfo is always empty.
            return null;
        }

        private static string GetDistributionName(string name)
        {
            // The first character is upper-cased and the rest lower-cased. For example, "DEBIAN
            // GNU/LINUX" becomes "Debian gnu/linux", and an empty name returns empty.
            if (name.Length > 0)
            {
                return $"{char.ToUpperInvariant(name[0])}{name.Substring(1).ToLowerInvariant()}";
            }

            return name.ToUpperInvariant();
        }

        /// <summary>
        /// Run a process and return the output therein
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static string GetProcessOutput(string processName, string args)
        {
            var process = new System.Diagnostics.Process();

            // Redirecting standard output requires UseShellExecute to be false, so the program is
            // started directly rather than through the shell.
            process.StartInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = processName,
                Arguments = args,

                RedirectStandardOutput = true,
                UseShellExecute = false
            };

            using (process)
            {
                if (process.Start())
                {
                    // The wait is capped at 1.5 seconds and its result is ignored. ReadToEnd still
                    // reads until the output stream closes.
                    process.WaitForExit(1500);
                    var output = process.StandardOutput.ReadToEnd();
                    return output.TrimEnd();
                }
            }

            // Empty is returned only when Start reports false. An exception from Start, such as a
            // missing executable, propagates to the caller, which catches it.
            return string.Empty;
        }
        #endregion
    }
}
