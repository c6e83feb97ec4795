/*
 * Describes the running process and operating system using RuntimeInformation. It provides an
 * architecture name, an operating-system descriptor, version strings for lookups, and platform
 * name and suffix strings. Each check tests OSX, then Linux, then Windows, so the first platform
 * that matches decides the result. GetOperatingSystem returns the same rdlflt type that
 * DependencyConfigurationSelector.Select and GetVersionCandidates take.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace Iron.Ocr.Extensions
{
  internal abstract class PlatformInfo
  {
    public static string GetArchitectureName()
    {
      // Arm64 is tested first because Is64BitProcess is also true on it and would otherwise select
      // the other 64-bit name.
      if (RuntimeInformation.ProcessArchitecture == Architecture.Arm64)
        return rdlfrj.ifhtly(31599);
      return Environment.Is64BitProcess ? rdlfrj.ifhtly(31573) : rdlfrj.ifhtly(31569);
    }

    public static rdlflt GetOperatingSystem()
    {
      // A platform whose factory returns null falls through to the next check. If none yields a
      // descriptor, a placeholder built from fixed values is returned, so the result is never
      // null.
      if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
      {
        rdlflt operatingSystem = rdlflt.sbkorl();
        if (operatingSystem != null)
          return operatingSystem;
      }
      if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
      {
        rdlflt operatingSystem = rdlflt.sbkork();
        if (operatingSystem != null)
          return operatingSystem;
      }
      if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
      {
        rdlflt operatingSystem = rdlflt.sbkorm();
        if (operatingSystem != null)
          return operatingSystem;
      }
      return new rdlflt(rdlfrj.ifhtly(31559), rdlfrj.ifhtly(31559), new Version(rdlfrk.ifhtmb(0), rdlfrk.ifhtmb(1), rdlfrk.ifhtmb(1)), null);
    }

    /// <summary>
    /// Yields version strings from most to least specific, letting callers try the most exact match
    /// first. The count passed to each ToString sets how many components that string keeps. The
    /// revision and minor forms are yielded only when those parts exceed a threshold, and a null
    /// operating system yields nothing.
    /// </summary>
    public static IEnumerable<string> GetVersionCandidates(rdlflt operatingSystem)
    {
      if (operatingSystem == null)
        yield break;
      if (operatingSystem.ttpdmj.Revision > rdlfrk.ifhtmb(1))
        yield return operatingSystem.ttpdmj.ToString(rdlfrk.ifhtmb(12));
      if (operatingSystem.ttpdmj.Minor > rdlfrk.ifhtmb(1))
        yield return operatingSystem.ttpdmj.ToString(rdlfrk.ifhtmb(7));
      yield return operatingSystem.ttpdmj.ToString(rdlfrk.ifhtmb(0));
    }

    /// <summary>
    /// GetPlatformName and GetPlatformSuffix throw NotSupportedException on any other operating
    /// system, whereas GetOperatingSystem falls back to a placeholder.
    /// </summary>
    public static string GetPlatformName()
    {
      if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
        return rdlfrj.ifhtly(31539);
      if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        return rdlfrj.ifhtly(31674);
      if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        return rdlfrj.ifhtly(31648);
      throw new NotSupportedException(rdlfrj.ifhtly(31660));
    }

    public static string GetPlatformSuffix()
    {
      if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
        return rdlfrj.ifhtly(30841);
      if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        return rdlfrj.ifhtly(30823);
      if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        return rdlfrj.ifhtly(30829);
      throw new NotSupportedException(rdlfrj.ifhtly(30805));
    }
  }
}
