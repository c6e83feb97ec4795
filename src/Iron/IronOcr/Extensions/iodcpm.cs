/*
 * Limits use to listed hosts and applications and can block a restricted state, reading an iodcml
 * from the context. Any failed check returns ucsqyl, and passing all of them defers to the base
 * rjktwd. Unlike iodcpl, a null iodcml throws InvalidOperationException instead of skipping
 * checks.
 */
using System;

namespace IronOcr.Extensions
{
  internal sealed class iodcpm : iodcpg
  {
    private string hosts;
    private string applications;
    private bool? allowRestricted;

    public override string Name
    {
      get
      {
        return ioddbf.ucsqxp(iodiio.agynar("", 58593), iodiil.agynah(1006));
      }
    }

    public string fiqcvo
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 57745), iodiil.agynah(478)) });
        return hosts;
      }
      set
      {
        hosts = value;
      }
    }

    public string fiqcvp
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 60524), iodiil.agynah(1007)) });
        return applications;
      }
      set
      {
        applications = value;
      }
    }

    public bool? fiqcvq
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 61334), iodiil.agynah(1008)) });
        return allowRestricted;
      }
      set
      {
        allowRestricted = value;
      }
    }

    public override iodcpf rjktwd(iodcmq context, Type type, object instance)
    {
      if (context == null)
        throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63057), iodiil.agynah(1009)));
      iodcml info = (iodcml) context.xkpdtw(typeof (iodcml));
      if (info == null)
        throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 62055), iodiil.agynah(1010)));
      string host = hosts;
      // A null or empty hosts skips this check; otherwise entries split on ',' or ';' are trimmed
      // and compared to info.tjwupw(context), ignoring case under the current culture.
      if (!string.IsNullOrEmpty(host))
      {
        string[] strArray = host.Split(new char[2]{ ',', ';' });
        string current = info.tjwupw(context);
        int index;
        for (index = 0; index < strArray.Length; index++)
        {
          if (string.Equals(strArray[index].Trim(), current, StringComparison.CurrentCultureIgnoreCase))
            break;
        }
        // index reaches the array length only when no entry matched; for example, "a.com; B.com"
        // against "b.com" breaks at index 1 and passes.
        if (index == strArray.Length)
          return iodcpf.ucsqyl;
      }
      string license = applications;
      // Same list match as for hosts, here against info.whyago.
      if (!string.IsNullOrEmpty(license))
      {
        string[] strArray = license.Split(new char[2]{ ',', ';' });
        string current = info.whyago;
        int index;
        for (index = 0; index < strArray.Length; index++)
        {
          if (string.Equals(strArray[index].Trim(), current, StringComparison.CurrentCultureIgnoreCase))
            break;
        }
        if (index == strArray.Length)
          return iodcpf.ucsqyl;
      }
      // Only an explicit false blocks, and only when info.whyagk is true; a null allowRestricted
      // skips this check.
      if (allowRestricted.HasValue && !allowRestricted.Value && info.whyagk)
        return iodcpf.ucsqyl;
      return base.rjktwd(context, type, instance);
    }
  }
}
