using System;
using System.IO;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Reads and parses the binary manifest file to determine the configuration to use
    /// </summary>
    internal class IronOcrCacheManifestReader
    {
        /// <summary>
        /// Finds the appropriate configuration for the given runtime
        /// </summary>
        /// <param name="manifestPath">Path to the manifest JSON file</param>
        /// <param name="runtime">The runtime to match</param>
        /// <returns>Configuration matching the runtime, the default configuration, or null</returns>
        public Config FindMatchingConfig(string manifestPath, RuntimeRequirements runtime)
        {
            if (!File.Exists(manifestPath))
                throw new LicenseModeException("Manifest file not found: " + manifestPath + ".");

            var manifest = IronOcrCacheManifest.FromFile(manifestPath);
            Config matchedConfig = null;
            var runtimeName = runtime.Name;
            var runtimeVersion = runtime.Version.ToString().ToLower().Trim();
            Logger.Log("Matching manifest configuration for runtime " + runtimeName + ", version " + runtimeVersion, ConsoleColor.Gray);

            if (!string.IsNullOrWhiteSpace(runtimeName))
            {
                // Names match case-insensitively and ignoring surrounding spaces. Entries with a
                // null name never match.
                var candidates = manifest.Configurations.Where(c => c.Name?.ToLower().Trim() == runtimeName.ToLower().Trim()).ToList();
                // The version is a prefix match. For runtime "8.0.1", a config "8.0" or "8"
                // matches, but "8" would also match "80.1". The first versioned match wins, and
                // otherwise the first candidate with that name is used.
                matchedConfig = candidates.FirstOrDefault(c => !string.IsNullOrWhiteSpace(c.Version) && runtimeVersion.StartsWith(c.Version.ToLower().Trim()))
                    ?? candidates.FirstOrDefault();
            }

            if (matchedConfig == null)
            {
                // If no specific config matched, fall back to the default one
                matchedConfig = GetDefaultConfig(manifest);
            }

            return matchedConfig;
        }

        private Config GetDefaultConfig(IronOcrCacheManifest manifest)
        {
            return manifest.Configurations.FirstOrDefault(c => c.Name?.ToLower().Trim() == ("win64"));
        }

    }
}
