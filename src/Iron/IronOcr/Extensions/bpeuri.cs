/*
 * Decides whether a request's eqorvi text is accepted, returning a bpeurh with a null second
 * argument if so and null otherwise. Text with either of two decoded prefixes is accepted after
 * cutting a leading segment. Other text is trimmed, then must pass eirpjq and fail eirpjp, which
 * test it against the four patterns compiled once for the type.
 */
namespace IronOcr.Extensions
{
  using System;
  using System.Text.RegularExpressions;

  sealed class bpeuri : bpeuqz
  {
    static readonly Regex firstPattern = new Regex(bpeuss.vskuhw("", 61880), RegexOptions.Compiled);
    static readonly Regex secondPattern = new Regex(bpeuss.vskuhw("", 64074), RegexOptions.Compiled);
    static readonly Regex thirdPattern = new Regex(bpeuss.vskuhw("", 62948), RegexOptions.Compiled | RegexOptions.CultureInvariant);
    static readonly Regex fourthPattern = new Regex(bpeuss.vskuhw("", 59640), RegexOptions.Compiled | RegexOptions.CultureInvariant);

    public override bpeuqv xdmmes(bpeujj request)
    {
      var source = request.eqorvi;
      string url = source;

      // The prefixes are tested before trimming, so text with leading whitespace skips this branch
      // and goes through the pattern checks instead.
      if (url.StartsWith(bpeuss.vskuhw("", 60963)) || url.StartsWith(bpeuss.vskuhw("", 59214)))
      {
        return new bpeurh(url.Substring(bpeusp.vskuhm(5)).Trim(), null);
      }

      url = url.Trim();

      if (!eirpjq(url))
      {
        return null;
      }

      if (eirpjp(url))
      {
        return null;
      }

      return new bpeurh(url, null);
    }

    /// <summary>
    /// Returns the result of secondPattern only when firstPattern matches; when firstPattern does
    /// not match, it returns a fixed result.
    /// </summary>
    internal static bool eirpjp(string text)
    {
      if (firstPattern.Match(text).Success)
      {
        return secondPattern.Match(text).Success;
      }

      return bpeusp.vskuhm(0) != 0;
    }

    internal static bool eirpjq(string text)
    {
      var markerIndex = text.IndexOf(bpeuss.vskuhw("", 63651));
      if (markerIndex >= bpeusp.vskuhm(2))
      {
        return bpeusp.vskuhm(2) != 0;
      }

      // Reached only when the marker is absent or lies below the index threshold; a thirdPattern
      // match counts only when it starts at position zero.
      var match = thirdPattern.Match(text);
      if (match.Success && match.Index == 0)
      {
        return bpeusp.vskuhm(0) != 0;
      }

      match = fourthPattern.Match(text);
      if (match.Success)
      {
        return match.Index == bpeusp.vskuhm(2);
      }

      return bpeusp.vskuhm(2) != 0;
    }
  }
}
