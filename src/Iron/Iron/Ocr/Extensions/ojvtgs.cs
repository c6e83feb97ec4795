/*
 * Root of a JSON configuration file. snwscz reads the whole file and deserializes it with
 * Newtonsoft.Json, mapping the configurations array to pnngsx.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

internal class ojvtgs
{
    /// <summary>
    /// Stays an empty array when the JSON has no configurations key.
    /// </summary>
    private ojvtgt[] configurations = new ojvtgt[0];

    [JsonProperty("configurations")]
    public ojvtgt[] pnngsx
    {
        get
        {
            return configurations;
        }
        set
        {
            configurations = value;
        }
    }

    public static ojvtgs snwscz(string path)
    {
        if (!File.Exists(path))
        {
            throw new Exception(ojvtzh.wdvcvz(20885) + path + ojvtzh.wdvcvz(20951));
        }

        string value = File.ReadAllText(path);
        // A file holding only the JSON literal null yields null here.
        ojvtgs result = JsonConvert.DeserializeObject<ojvtgs>(value);
        return result;
    }
}
