/*
 * One configuration entry read from JSON. It holds a name and a version that ojvtgu uses for
 * matching, plus install, runtime and verify string arrays and a supported flag.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

internal class ojvtgt
{
    private string name;

    /// <summary>
    /// Kept as text because ojvtgu checks it as a prefix of the platform version string, not as a
    /// parsed version.
    /// </summary>
    private string version;

    private string[] install;

    private bool supported;

    private string[] runtime;

    private string[] verify;

    [JsonProperty("name")]
    public string elffiu
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    [JsonProperty("version")]
    public string elffiv
    {
        get
        {
            return version;
        }
        set
        {
            version = value;
        }
    }

    [JsonProperty("install")]
    public string[] elffiw
    {
        get
        {
            return install;
        }
        set
        {
            install = value;
        }
    }

    [JsonProperty("supported")]
    public bool elffix
    {
        get
        {
            return supported;
        }
        set
        {
            supported = value;
        }
    }

    [JsonProperty("runtime")]
    public string[] elffiy
    {
        get
        {
            return runtime;
        }
        set
        {
            runtime = value;
        }
    }

    [JsonProperty("verify")]
    public string[] elffiz
    {
        get
        {
            return verify;
        }
        set
        {
            verify = value;
        }
    }

    /// <summary>
    /// These defaults hold for keys missing from the JSON: empty arrays and supported true. A key
    /// given as null in the JSON still sets the property to null through its setter.
    /// </summary>
    public ojvtgt()
    {
        install = new string[0];
        supported = true;
        runtime = new string[0];
        verify = new string[0];
    }
}
