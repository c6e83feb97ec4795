/*
 * Parses dotted version patterns of up to four parts, where "*" stands for any value, and tests
 * System.Version values against them. TryParse splits the text on dots, turns each part into a
 * number or -1 through ParsePart, and picks the constructor that fits the part count. IsMatch then
 * compares only the parts the pattern holds and skips -1 wildcards. For example, "1.*.3" matches
 * 1.7.3 but not 1.7.4.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class VersionPattern
    {
        /// <summary>
        /// -1 means any major version matches.
        /// </summary>
        private int _major;

        /// <summary>
        /// Null when the pattern has no such part, which like -1 lets any value match.
        /// </summary>
        private int? _minor;

        private int? _build;

        private int? _revision;

        public static bool TryParse(string text, out VersionPattern pattern)
        {
            pattern = null;
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            string[] parts = text.Split(new char[1]
            {
                '.'
            });
            // Parts are read only while present; text with more than four parts keeps the first
            // four and ignores the rest, so "1.2.3.4.5" parses as 1.2.3.4.
            int count = parts.Length;
            int? major = ParsePart(parts[0]);
            if (!major.HasValue)
            {
                return false;
            }
            if (count <= 1)
            {
                pattern = new VersionPattern(major.Value);
                return true;
            }
            // A trailing dot leaves an empty part that fails to parse, so "1." is rejected.
            int? minor = ParsePart(parts[1]);
            if (!minor.HasValue)
            {
                return false;
            }
            if (count <= 2)
            {
                pattern = new VersionPattern(major.Value, minor.Value);
                return true;
            }
            int? build = ParsePart(parts[2]);
            if (!build.HasValue)
            {
                return false;
            }
            if (count <= 3)
            {
                pattern = new VersionPattern(major.Value, minor.Value, build.Value);
                return true;
            }
            int? revision = ParsePart(parts[3]);
            if (!revision.HasValue)
            {
                return false;
            }
            pattern = new VersionPattern(major.Value, minor.Value, build.Value, revision.Value);
            return true;
        }

        public bool IsMatch(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            Version result;
            // Text that Version cannot parse, such as the single part "1" or "1.*", gives false
            // instead of throwing.
            if (Version.TryParse(version, out result))
            {
                return IsMatch(result);
            }
            return false;
        }

        public bool IsMatch(Version version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            if (_major != -1 && version.Major != _major)
            {
                return false;
            }
            if (_minor.HasValue && _minor.Value != -1 && _minor.Value != version.Minor)
            {
                return false;
            }
            // Version reports an unspecified Build or Revision as -1, so pattern "1.2.0" does not
            // match version "1.2".
            if (_build.HasValue && _build.Value != -1 && _build.Value != version.Build)
            {
                return false;
            }
            if (_revision.HasValue && _revision.Value != -1 && _revision.Value != version.Revision)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// -1 is the wildcard; anything below it is rejected.
        /// </summary>
        public VersionPattern(int major)
        {
            if (major >= -1)
            {
                _major = major;
                return;
            }
            throw new ArgumentOutOfRangeException("major");
        }

        public VersionPattern(int major, int minor)
        {
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException("major");
            }
            if (minor < -1)
            {
                throw new ArgumentOutOfRangeException("minor");
            }
            _major = major;
            _minor = minor;
        }

        public VersionPattern(int major, int minor, int build)
        {
            if (major < -1)
            {
                throw new ArgumentOutOfRangeException("major");
            }
            if (minor < -1)
            {
                throw new ArgumentOutOfRangeException("minor");
            }
            if (build < -1)
            {
                throw new ArgumentOutOfRangeException("build");
            }
            _major = major;
            _minor = minor;
            _build = build;
        }

        /// <summary>
        /// Gives -1 for "*", the value for a non-negative integer, and null for anything else; a
        /// leading sign is accepted, so "+3" gives 3.
        /// </summary>
        private static int? ParsePart(string part)
        {
            if (part == "*")
            {
                return -1;
            }
            int result;
            if (!int.TryParse(part, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out result))
            {
                return null;
            }
            // Rejecting negatives keeps "*" the only way to get -1, so "-1" cannot act as a
            // wildcard.
            if (result < 0)
            {
                return null;
            }
            return result;
        }
    }
}
