using System;
using System.Globalization;

namespace IronOcr.Extensions
{
  /// <summary>
  /// Embodies the versioning info for a particular instance.
  /// A part set to -1 matches any value.
  /// </summary>
  internal sealed partial class GuidVersion
  {
    private int major;
    private int? minor;
    private int? build;
    private int? revision;

    /// <summary>
    /// Attempts to create a new instance of <see cref="T:IronOcr.Extensions.GuidVersion" /> from
    /// the given string.
    /// </summary>
    public static bool TryParse(string text, out GuidVersion result)
    {
      result = null;
      if (string.IsNullOrEmpty(text))
        return false;
      string[] parts = text.Split(new char[1] { '.' });
      int count = parts.Length;
      int? majorPart = GuidVersion.ParseComponent(parts[0]);
      if (!majorPart.HasValue)
        return false;
      if (count <= 1)
      {
        result = new GuidVersion(majorPart.Value);
        return true;
      }
      int? minorPart = GuidVersion.ParseComponent(parts[1]);
      if (!minorPart.HasValue)
        return false;
      if (count <= 2)
      {
        result = new GuidVersion(majorPart.Value, minorPart.Value);
        return true;
      }
      int? buildPart = GuidVersion.ParseComponent(parts[2]);
      if (!buildPart.HasValue)
        return false;
      if (count <= 3)
      {
        result = new GuidVersion(majorPart.Value, minorPart.Value, buildPart.Value);
        return true;
      }
      int? revisionPart = GuidVersion.ParseComponent(parts[3]);
      if (!revisionPart.HasValue)
        return false;
      result = new GuidVersion(majorPart.Value, minorPart.Value, buildPart.Value, revisionPart.Value);
      return true;
    }

    /// <summary>
    /// Determines whether the version given as text matches this instance.
    /// Text that is not a valid version does not match.
    /// </summary>
    public bool Matches(string text)
    {
      if (text == null)
        throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60645), bpeusp.vskuhm(1249)));
      System.Version version;
      if (!System.Version.TryParse(text, out version))
        return false;
      return this.Matches(version);
    }

    /// <summary>
    /// Determines whether the given <see cref="T:System.Version" /> matches this instance.
    /// </summary>
    public bool Matches(System.Version version)
    {
      if (version == (System.Version) null)
        throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61658), bpeusp.vskuhm(876)));
      if (this.major != -1 && this.major != version.Major)
        return false;
      if (this.minor.HasValue && this.minor.Value != -1 && this.minor.Value != version.Minor)
        return false;
      if (this.build.HasValue && this.build.Value != -1 && this.build.Value != version.Build)
        return false;
      if (this.revision.HasValue && this.revision.Value != -1 && this.revision.Value != version.Revision)
        return false;
      return true;
    }

    /// <summary>
    /// Creates a new instance of <see cref="T:IronOcr.Extensions.GuidVersion" /> from the given
    /// Major version.
    /// </summary>
    public GuidVersion(int major)
    {
      if (major < -1)
        throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 58353), bpeusp.vskuhm(1250)));
      this.major = major;
    }

    /// <summary>
    /// Creates a new instance of <see cref="T:IronOcr.Extensions.GuidVersion" /> from the given
    /// Major and Minor versions.
    /// </summary>
    public GuidVersion(int major, int minor)
    {
      if (major < -1)
        throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 58502), bpeusp.vskuhm(1251)));
      if (minor < -1)
        throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 57862), bpeusp.vskuhm(1252)));
      this.major = major;
      this.minor = new int?(minor);
    }

    /// <summary>
    /// Creates a new instance of <see cref="T:IronOcr.Extensions.GuidVersion" /> from the given
    /// Major, Minor, Build version numbers.
    /// </summary>
    public GuidVersion(int major, int minor, int build)
    {
      if (major < -1)
        throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 60692), bpeusp.vskuhm(1253)));
      if (minor < -1)
        throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 62959), bpeusp.vskuhm(1254)));
      if (build < -1)
        throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 61704), bpeusp.vskuhm(988)));
      this.major = major;
      this.minor = new int?(minor);
      this.build = new int?(build);
    }

    private static int? ParseComponent(string text)
    {
      if (text == bpespg.pyapmn(bpeuss.vskuhw("", 61257), bpeusp.vskuhm(1259)))
        return new int?(-1);
      int result;
      if (!int.TryParse(text, NumberStyles.Integer, (IFormatProvider) CultureInfo.InvariantCulture, out result))
        return new int?();
      if (result < 0)
        return new int?();
      return new int?(result);
    }
  }
}
