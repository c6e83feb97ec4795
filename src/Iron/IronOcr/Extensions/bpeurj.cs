/*
 * Splits a request's eqorvi path that starts with one of two decoded prefixes into a site part and
 * a remainder. It returns null for null text, text with neither prefix, or a separator found below
 * the index threshold.
 */
namespace IronOcr.Extensions
{
  using System;

  sealed class bpeurj : bpeuqz
  {
    public override bpeuqv xdmmes(bpeujj request)
    {
      var source = request.eqorvi;

      var path = source;
      if (path == null)
      {
        return null;
      }

      if (!path.StartsWith(bpeuss.vskuhw("", 59431)) && !path.StartsWith(bpeuss.vskuhw("", 57681)))
      {
        return null;
      }

      var separatorIndex = path.IndexOf((char)bpeusp.vskuhm(136), bpeusp.vskuhm(1));
      if (separatorIndex < bpeusp.vskuhm(2))
      {
        return null;
      }

      // The site is null when the separator sits exactly at the search start, leaving nothing
      // between the prefix and the separator.
      var site = separatorIndex > bpeusp.vskuhm(1) ? path.Substring(bpeusp.vskuhm(1), separatorIndex - bpeusp.vskuhm(1)) : null;

      var remainder = path.Substring(separatorIndex + bpeusp.vskuhm(0));
      return new bpeurh(remainder, site);
    }
  }
}
