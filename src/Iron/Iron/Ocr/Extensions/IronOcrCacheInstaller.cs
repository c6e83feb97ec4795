using EvtaLiaware;
using EvtaLiaware.Deployment;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;


namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Enumerates the Tesseract data folders and prepares a deployment for each of them
    /// </summary>
    internal class IronOcrCacheInstaller : CacheInstaller
    {
        private readonly string tesseractVersionDelimiter;
        private readonly string tesseractNameDelimiter;

        /// <summary>
        /// Enumerates the candidate Tesseract data folders below the starter path, ending with the starter path itself
        /// </summary>
        public static IEnumerable<string> EnumerateTesseractFolders(string starterPath)
        {
            string tesseractVersion = ApplicationDetails.GetTesseractVersion();
            string currentPlatform = ApplicationDetails.GetPlatform();
            // Gives, for example,
            // starterPath/EvtaLiaware.IronOcr.Native.TesseractEngine/{platform}-{version}/build.
            // The current platform comes first, so it is preferred.
            yield return Path.Combine(starterPath, "EvtaLiaware.IronOcr.Native.TesseractEngine", $"{currentPlatform}-{tesseractVersion}", "build");

            var runtime = ApplicationDetails.GetRuntimeRequirements();
            // Skipped when equal, so the same folder is not yielded twice.
            if (runtime.Platform != currentPlatform)
            {
                yield return Path.Combine(starterPath, "EvtaLiaware.IronOcr.Native.TesseractEngine", $"{runtime.Platform}-{tesseractVersion}", "build");
            }

            foreach (var variant in ApplicationDetails.GetRuntimeVariants(runtime))
            {
                yield return Path.Combine(starterPath, "EvtaLiaware.IronOcr.Native.TesseractEngine", $"{runtime.Platform}.{variant}-{tesseractVersion}", "build");
            }

            // The starter path itself is the last fallback.
            yield return starterPath;
        }

        public IronOcrCacheInstaller(string versionDelimiter, string nameDelimiter)
        {
            if (string.IsNullOrWhiteSpace(versionDelimiter))
                throw new ArgumentException($"Version delimiter '{versionDelimiter}' cannot be null or empty.", nameof(versionDelimiter));
            if (string.IsNullOrWhiteSpace(nameDelimiter))
                throw new ArgumentException($"Name delimiter '{nameDelimiter}' cannot be null or empty.", nameof(nameDelimiter));

            tesseractVersionDelimiter = versionDelimiter;
            tesseractNameDelimiter = nameDelimiter;
        }

        /// <summary>
        /// Prepares a deployment of embedded resources for each Tesseract data folder
        /// </summary>
        /// <param name="starterPath">Directory to start the folder search from</param>
        /// <param name="executingAssembly">Assembly holding the embedded resources</param>
        public IEnumerable<SdkBinary> InstallPlatformBinariesForTesseract(string starterPath, Assembly executingAssembly)
        {
            if (string.IsNullOrWhiteSpace(starterPath))
                throw new ArgumentException($"Starter path '{starterPath}' cannot be null or empty.", nameof(starterPath));
            if (executingAssembly == null)
                throw new ArgumentNullException(nameof(executingAssembly), "Executing assembly cannot be null.");

            Logger.Log("Preparing Tesseract deployment for platform " + ApplicationDetails.GetPlatform() + ", version " + ApplicationDetails.GetTesseractVersion(), ConsoleColor.Gray);
            foreach (var folder in EnumerateTesseractFolders(starterPath))
            {
                // Each folder yields a new deployment lazily. Nothing is created for folders the
                // consumer never reaches.
                yield return new EmbeddedResourceDeployment(folder, executingAssembly, tesseractVersionDelimiter, tesseractNameDelimiter);
            }
        }
    }
}
