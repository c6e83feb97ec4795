/*
 * Holds one entry of a JSON dependency manifest: a platform name and version, three string lists
 * and a supported flag. Newtonsoft.Json binds each property to the lower-case key named in its
 * JsonProperty attribute. DependencyManifest deserializes an array of these entries, and
 * DependencyConfigurationSelector compares Name and Version with the running operating system to
 * choose one.
 */
using Newtonsoft.Json;
namespace Iron.Ocr.Extensions
{
  internal class DependencyConfiguration
  {
    private string name;
    private string version;
    private string[] install;
    private bool supported;
    private string[] runtime;
    private string[] verify;

    [JsonProperty(PropertyName = "name")]
    public string Name
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }

    [JsonProperty(PropertyName = "version")]
    public string Version
    {
      get
      {
        return this.version;
      }
      set
      {
        this.version = value;
      }
    }

    [JsonProperty(PropertyName = "install")]
    public string[] Install
    {
      get
      {
        return this.install;
      }
      set
      {
        this.install = value;
      }
    }

    [JsonProperty(PropertyName = "supported")]
    public bool Supported
    {
      get
      {
        return this.supported;
      }
      set
      {
        this.supported = value;
      }
    }

    [JsonProperty(PropertyName = "runtime")]
    public string[] Runtime
    {
      get
      {
        return this.runtime;
      }
      set
      {
        this.runtime = value;
      }
    }

    [JsonProperty(PropertyName = "verify")]
    public string[] Verify
    {
      get
      {
        return this.verify;
      }
      set
      {
        this.verify = value;
      }
    }

    /// <summary>
    /// Json.NET runs this parameterless constructor and then sets only the properties whose keys
    /// appear in the JSON. An entry that omits install, supported, runtime or verify therefore
    /// keeps these preset values instead of null.
    /// </summary>
    public DependencyConfiguration()
    {
      this.install = new string[rdlfrk.ifhtmb(1)];
      this.supported = rdlfrk.ifhtmb(0) != 0;
      this.runtime = new string[rdlfrk.ifhtmb(1)];
      this.verify = new string[rdlfrk.ifhtmb(1)];
    }
  }
}
