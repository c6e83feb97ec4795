using System;
using System.IO;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Root manifest structure
    /// </summary>
    internal class IronOcrCacheManifest
    {
        /// <summary>
        /// Loads a manifest from a JSON file
        /// </summary>
        public static IronOcrCacheManifest FromFile(string path)
        {
            if (!File.Exists(path))
                throw new Exception("Manifest file not found: " + path + ".");
            string json = File.ReadAllText(path);
            // Returns null when the JSON text is the literal null.
            return JsonConvert.DeserializeObject<IronOcrCacheManifest>(json);
        }

        /// <summary>
        /// Available binary configurations
        /// </summary>
        [JsonProperty("configurations")]
        public Config[] Configurations { get; set; } = Array.Empty<Config>();
    }

    /// <summary>
    /// Individual binary configuration entry
    /// </summary>
    internal class Config
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("install")]
        public string[] Install { get; set; } = Array.Empty<string>();

        [JsonProperty("supported")]
        public bool Supported { get; set; } = true;

        [JsonProperty("runtime")]
        public string[] Runtime { get; set; } = Array.Empty<string>();

        [JsonProperty("verify")]
        public string[] Verify { get; set; } = Array.Empty<string>();

    }
}
