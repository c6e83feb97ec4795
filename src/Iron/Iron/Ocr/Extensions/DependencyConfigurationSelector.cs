/*
 * Picks the manifest entry for the running operating system. It loads the manifest through
 * DependencyManifest.Load and keeps the entries whose name matches the system name, ignoring case
 * and surrounding spaces. Among those it prefers an entry whose version is a prefix of the system
 * version. If none qualifies, it looks up an entry with a fixed fallback name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace Iron.Ocr.Extensions
{
  internal class DependencyConfigurationSelector
  {
    public DependencyConfiguration Select(string manifestPath, rdlflt operatingSystem)
    {
      if (!File.Exists(manifestPath))
        throw new NativeDependencyException(rdlfrj.ifhtly(3650) + manifestPath + rdlfrj.ifhtly(3590));
      DependencyManifest manifest = DependencyManifest.Load(manifestPath);
      DependencyConfiguration configuration = null;
      string systemName = operatingSystem.ttpdmh;
      string systemVersion = operatingSystem.ttpdmj.ToString().ToLower().Trim();
      EvtaLiaware.Logger.Log(rdlfrj.ifhtly(3584) + systemName + rdlfrj.ifhtly(3799) + systemVersion, ConsoleColor.DarkYellow);
      if (!string.IsNullOrWhiteSpace(systemName))
      {
        List<DependencyConfiguration> sameName = manifest.Configurations
          .Where(item => item.Name?.ToLower().Trim() == systemName.ToLower().Trim())
          .ToList();
        // Versions match by prefix, so an entry with version "10" matches a system version
        // "10.0.19041". If no entry in the same-name list matches, the first same-name entry is
        // used regardless of its version.
        configuration = sameName.FirstOrDefault(item => !string.IsNullOrWhiteSpace(item.Version) && systemVersion.StartsWith(item.Version.ToLower().Trim()))
          ?? sameName.FirstOrDefault();
      }
      // This fallback runs when the system name is blank or no entry carries that name. It can
      // still return null if no entry has the fallback name.
      if (configuration == null)
        configuration = manifest.Configurations.FirstOrDefault(item => item.Name?.ToLower().Trim() == rdlfrj.ifhtly(3781));
      return configuration;
    }
  }
}
