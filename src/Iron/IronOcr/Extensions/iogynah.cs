/*
 * Holds two helpers: a System.Random subclass whose values all come from bytes filled by an iodcus
 * instance, and a version pattern that parses dotted text into up to four components and tests
 * System.Version values against them. In a pattern, a component of -1 matches any value, and a
 * component left unset is not checked at all. A shorter pattern therefore matches more versions.
 */
namespace IronOcr.Extensions
{
    internal sealed class CryptoRandom : System.Random
    {
        private iodcus rng = new iodcus();
        /// <summary>
        /// This four-byte buffer is shared by every call on the instance. Each method overwrites it
        /// before reading it.
        /// </summary>
        private byte[] sampleBuffer = new byte[4];

        public CryptoRandom()
        {
        }

        public override int Next()
        {
            this.rng.NextBytes(this.sampleBuffer);
            // Masking clears the sign bit, so the result runs from 0 to int.MaxValue.
            return System.BitConverter.ToInt32(this.sampleBuffer, 0) & 0x7FFFFFFF;
        }

        public override int Next(int maxValue)
        {
            if (maxValue < 0)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 61190), iodiil.agynah(1434)));
            }

            // This delegates to the two-bound overload so the same unbiased sampling applies.
            return this.Next(0, maxValue);
        }

        public override int Next(int minValue, int maxValue)
        {
            if (minValue > maxValue)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 62905), iodiil.agynah(1435)));
            }

            // Equal bounds return without drawing. This also keeps the range from being zero in
            // the modulo below.
            if (minValue == maxValue)
            {
                return minValue;
            }

            // The range is a long because max minus min can exceed int. For example, int.MinValue
            // to int.MaxValue gives 4294967295.
            long range = (long)maxValue - minValue;

            while (true)
            {
                this.rng.NextBytes(this.sampleBuffer);
                uint sample = System.BitConverter.ToUInt32(this.sampleBuffer, 0);
                long limit = 1L + uint.MaxValue;
                // The remainder counts the top sample values that would make the modulo uneven.
                // For range 3, 4294967296 % 3 is 1, so only the sample 4294967295 is redrawn. The
                // other 4294967295 samples give each residue exactly 1431655765 times.
                long remainder = limit % range;

                if (sample < limit - remainder)
                {
                    // Because the modulo is below the range, the result lies from minValue up to,
                    // but not including, maxValue.
                    return (int)(minValue + sample % range);
                }
            }
        }

        public override double NextDouble()
        {
            this.rng.NextBytes(this.sampleBuffer);
            // Dividing by 2^32 keeps the result below 1.0. The largest value is
            // 4294967295/4294967296.
            return System.BitConverter.ToUInt32(this.sampleBuffer, 0) / (1.0 + uint.MaxValue);
        }

        public override void NextBytes(byte[] buffer)
        {
            if (buffer is null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61685), iodiil.agynah(1436)));
            }

            // The caller's buffer is filled directly and does not pass through sampleBuffer.
            this.rng.NextBytes(buffer);
        }
    }

    internal sealed partial class VersionPattern
    {
        /// <summary>
        /// A major of -1 means any major version matches.
        /// </summary>
        private int major;
        /// <summary>
        /// Null here and in build and revision means the component was not given and Matches skips
        /// it. -1 means it was given as a wildcard.
        /// </summary>
        private int? minor;
        private int? build;
        private int? revision;

        public VersionPattern(int major)
        {
            // -1 is allowed as the wildcard. Anything lower is rejected.
            if (major < -1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 62595), iodiil.agynah(1357)));
            }

            this.major = major;
        }

        public VersionPattern(int major, int minor)
        {
            if (major < -1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 63335), iodiil.agynah(1439)));
            }

            if (minor < -1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 59357), iodiil.agynah(1440)));
            }

            this.major = major;
            this.minor = minor;
        }

        public VersionPattern(int major, int minor, int build, int revision)
        {
            if (major < -1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 58456), iodiil.agynah(1442)));
            }

            if (minor < -1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 61039), iodiil.agynah(1443)));
            }

            if (build < -1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 57690), iodiil.agynah(1444)));
            }

            if (revision < -1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 58910), iodiil.agynah(1445)));
            }

            this.major = major;
            this.minor = minor;
            this.build = build;
            this.revision = revision;
        }

        public static bool TryParse(string text, out VersionPattern pattern)
        {
            pattern = null;

            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            // Parts after the fourth are ignored. An empty part, as in "1..2", fails ParsePart, so
            // the whole parse fails.
            var parts = text.Split('.');
            int count = parts.Length;

            int? majorPart = ParsePart(parts[0]);

            if (!majorPart.HasValue)
            {
                return false;
            }

            // The count is checked after each part, so the pattern is only as specific as the
            // text. For example, "1.5" leaves build and revision null.
            if (count <= 1)
            {
                pattern = new VersionPattern(majorPart.Value);
                return true;
            }

            int? minorPart = ParsePart(parts[1]);

            if (!minorPart.HasValue)
            {
                return false;
            }

            if (count <= 2)
            {
                pattern = new VersionPattern(majorPart.Value, minorPart.Value);
                return true;
            }

            int? buildPart = ParsePart(parts[2]);

            if (!buildPart.HasValue)
            {
                return false;
            }

            if (count <= 3)
            {
                pattern = new VersionPattern(majorPart.Value, minorPart.Value, buildPart.Value);
                return true;
            }

            int? revisionPart = ParsePart(parts[3]);

            if (!revisionPart.HasValue)
            {
                return false;
            }

            pattern = new VersionPattern(majorPart.Value, minorPart.Value, buildPart.Value, revisionPart.Value);
            return true;
        }

        public bool Matches(string version)
        {
            if (version == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63278), iodiil.agynah(1437)));
            }

            // System.Version.TryParse needs two to four components, so a single number such as "7"
            // returns false here.
            if (!System.Version.TryParse(version, out var parsed))
            {
                return false;
            }

            return this.Matches(parsed);
        }

        public bool Matches(System.Version version)
        {
            if (version == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60967), iodiil.agynah(1438)));
            }

            if (this.major != -1 && version.Major != this.major)
            {
                return false;
            }

            if (this.minor.HasValue)
            {
                if (this.minor.Value != -1 && this.minor.Value != version.Minor)
                {
                    return false;
                }
            }

            // A Version without a build reports Build as -1. So a pattern of 1.5.0 does not match
            // Version "1.5", while a pattern of 1.5 does.
            if (this.build.HasValue)
            {
                if (this.build.Value != -1 && this.build.Value != version.Build)
                {
                    return false;
                }
            }

            if (this.revision.HasValue)
            {
                if (this.revision.Value != -1 && this.revision.Value != version.Revision)
                {
                    return false;
                }
            }

            return true;
        }

        private static int? ParsePart(string part)
        {
            // One fixed token stands for the wildcard and maps to -1.
            if (part == ioddbf.ucsqxp(iodiio.agynar("", 59831), iodiil.agynah(1446)))
            {
                return -1;
            }

            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so " 3" and
            // "+3" both parse to 3.
            if (!int.TryParse(part, System.Globalization.NumberStyles.Integer, (System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture, out int value))
            {
                return null;
            }

            // Negative numbers, including a literal "-1", are rejected. This means the wildcard
            // can only come from the token.
            if (value < 0)
            {
                return null;
            }

            return value;
        }
    }
}
