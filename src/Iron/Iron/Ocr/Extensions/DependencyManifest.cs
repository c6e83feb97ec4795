/*
 * Reads a dependency manifest from a JSON file. The file's configurations key becomes the
 * Configurations array that DependencyConfigurationSelector filters by operating-system name and
 * version.
 */
using Newtonsoft.Json;
using System;
using System.IO;
namespace Iron.Ocr.Extensions
{
  internal class DependencyManifest
  {
    private DependencyConfiguration[] configurations = new DependencyConfiguration[rdlfrk.ifhtmb(1)];

    public static DependencyManifest Load(string path)
    {
      // Existence is checked first so that a missing file fails with its path in the message. JSON
      // consisting of the literal null deserializes to a null manifest rather than throwing.
      if (!File.Exists(path))
        throw new Exception(rdlfrj.ifhtly(29078) + path + rdlfrj.ifhtly(3676));
      string str = File.ReadAllText(path);
      return JsonConvert.DeserializeObject<DependencyManifest>(str);
    }

    [JsonProperty(PropertyName = "configurations")]
    public DependencyConfiguration[] Configurations
    {
      get
      {
        return this.configurations;
      }
      set
      {
        this.configurations = value;
      }
    }
  }
}
