/*
 * Checks time, use, level and run-time limits held in nullable fields, returning an iodcpf result
 * as soon as one check fails and otherwise deferring to the base rjktwd. When checks pass, the
 * time left is kept in remainingTime as the smallest deadline checked, and the uses left are kept
 * in remainingUses. Both are exposed through read-only getters after a call.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
  internal sealed class iodcpl : iodcpg
  {
    private string text;
    /// <summary>
    /// A null limit skips its check in rjktwd; text is stored and returned by lwghgn but not used
    /// in those checks.
    /// </summary>
    private int? validDays;
    private int? maxLevel;
    private int? maxUses;
    private int? remainingUses;
    private TimeSpan? maxRunTime;
    private TimeSpan? remainingTime;

    public override string Name
    {
      get
      {
        return ioddbf.ucsqxp(iodiio.agynar("", 62766), iodiil.agynah(997));
      }
    }

    /// <summary>
    /// Each getter first passes Name and a string to vywbho, then returns its field; setters store
    /// the value without that call.
    /// </summary>
    public int? lwghgi
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 63732), iodiil.agynah(998)) });
        return validDays;
      }
      set
      {
        validDays = value;
      }
    }

    public int? lwghgj
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 60461), iodiil.agynah(999)) });
        return maxLevel;
      }
      set
      {
        maxLevel = value;
      }
    }

    public int? lwghgk
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 60427), iodiil.agynah(1000)) });
        return maxUses;
      }
      set
      {
        maxUses = value;
      }
    }

    public int? lwghgl
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 59573), iodiil.agynah(1001)) });
        return remainingUses;
      }
    }

    public TimeSpan? lwghgm
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 62097), iodiil.agynah(1002)) });
        return maxRunTime;
      }
      set
      {
        maxRunTime = value;
      }
    }

    public string lwghgn
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 61123), iodiil.agynah(1003)) });
        return text;
      }
      set
      {
        text = value;
      }
    }

    public TimeSpan? lwghgo
    {
      get
      {
        vywbho(new object[] { Name, ioddbf.ucsqxp(iodiio.agynar("", 60416), iodiil.agynah(1004)) });
        return remainingTime;
      }
    }

    public override iodcpf rjktwd(iodcmq context, Type type, object instance)
    {
      if (context == null)
        throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 62321), iodiil.agynah(1005)));
      DateTime dateTime1 = DateTime.UtcNow;
      // If oxiogu holds a time already past, ucsqyk is returned at once; otherwise the gap to it
      // seeds remainingTime.
      DateTime? nullable1 = oxiogu;
      if (nullable1.HasValue)
      {
        if (dateTime1 > nullable1.Value)
          return iodcpf.ucsqyk;
        remainingTime = new TimeSpan?(nullable1.Value - dateTime1);
      }
      iodcml info = (iodcml) context.xkpdtw(typeof (iodcml));
      if (maxUses.HasValue || validDays.HasValue)
      {
        // The key for iodcsl joins info.whyago (empty when info is null), Name and oxiogt.
        string key = (info != null ? info.whyago : string.Empty) + Name + oxiogt;
        try
        {
          iodcsl data = new iodcsl(key);
          if (context.omqmvf != null && context.omqmvf.tsuwvg && info != null && info.whyagm)
            return iodcpf.ucsqyk;
          DateTime issuedDate = data.kmwbch;
          if (validDays.HasValue)
          {
            // Example: kmwbch ten days ago with validDays 30 leaves 20 days, which replaces
            // remainingTime only if smaller, so the earliest deadline wins.
            DateTime dateTime2 = issuedDate.AddDays((double) validDays.Value);
            if (dateTime1 > dateTime2)
              return iodcpf.ucsqyk;
            TimeSpan timeSpan = dateTime2 - dateTime1;
            if (!remainingTime.HasValue || remainingTime.Value > timeSpan)
              remainingTime = new TimeSpan?(timeSpan);
          }
          if (maxUses.HasValue)
          {
            // A count equal to maxUses still passes; for example, maxUses 5 and kmwbcj 5 give
            // remainingUses 0, while kmwbcj 6 returns ucsqyk.
            if (data.kmwbcj <= maxUses.Value)
              remainingUses = new int?(maxUses.Value - data.kmwbcj);
            else
              return iodcpf.ucsqyk;
          }
        }
        catch (IOException)
        {
        }
      }
      // Level and run-time failures return ucsqyl rather than the ucsqyk of the date and use
      // checks; a null info skips the level check.
      if (maxLevel.HasValue && info != null && info.whyagn > maxLevel.Value)
        return iodcpf.ucsqyl;
      if (maxRunTime.HasValue)
      {
        // Elapsed time runs from iodcrz.keuvlr; maxRunTime 2 h with 30 min elapsed leaves 1 h 30
        // min, kept only if smaller than remainingTime.
        TimeSpan timeSpan1 = dateTime1 - iodcrz.keuvlr;
        if (timeSpan1 > maxRunTime.Value)
          return iodcpf.ucsqyl;
        TimeSpan timeSpan2 = maxRunTime.Value - timeSpan1;
        if (!remainingTime.HasValue || remainingTime.Value > timeSpan2)
          remainingTime = new TimeSpan?(timeSpan2);
      }
      return base.rjktwd(context, type, instance);
    }
  }
}
