/*
 * Produces NuGetDeployment installers for a package, each targeting the given installation path.
 * tksucf yields the base package, then the package suffixed with the platform name, and on macOS
 * only, the extra names from GetAdditionalPackageNames. The four constructor values are passed
 * unchanged to every deployment. The sequence is lazy, so each log line and deployment is created
 * only when the caller advances to it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions;

/// <summary>
///     Installs the dependencyi from the default nuget deployment directory.
/// </summary>
class vjrtiu : vjrtis
    {
        /// <summary>
        /// Base package id; each deployment name is built from this value.
        /// </summary>
        private readonly string packageName;
        private readonly string nuGetApiUrl;
        private readonly string downloadUrl;
        private readonly string packageOption;

        /// <param name="nuGetApiUrl">Nuget.org api url (typically https://nuget.org/api/v2/package/).</param>
        /// <param name="downloadUrl">Nuget.org api url (typically https://packages.nuget.org/packages/).</param>
        public vjrtiu(string packageName, string nuGetApiUrl, string downloadUrl, string packageOption)
        {
            this.packageName = packageName;
            this.nuGetApiUrl = nuGetApiUrl;
            this.downloadUrl = downloadUrl;
            this.packageOption = packageOption;
        }

        public IEnumerable<vjrtiq> tksucf(string installationPath, Assembly dependencyAssembly)
        {
            var targetPath = installationPath;

            // As in any iterator, this check runs only on the first MoveNext, not when tksucf is
            // called.
            if (string.IsNullOrWhiteSpace(targetPath))
                throw new ArgumentException("InstallationPath is null or empty", "installationPath");

            var platformName = vjrthv.eirnlh();
            Logger.Log($"Installing {packageName}", ConsoleColor.DarkYellow);

            yield return new NuGetDeployment(targetPath, packageName, nuGetApiUrl, downloadUrl, packageOption);

            Logger.Log($"Installing {packageName}.{platformName}", ConsoleColor.DarkYellow);

            // Package "p" on platform "q" yields a deployment for "p.q".
            yield return new NuGetDeployment(targetPath, $"{packageName}.{platformName}", nuGetApiUrl, downloadUrl, packageOption);

            // Other operating systems stop after the two packages above.
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) yield break;
            foreach (var name in GetAdditionalPackageNames(packageName, platformName))
            {
                Logger.Log($"Deploying additional dependencies for {name}", ConsoleColor.DarkYellow);

                yield return new NuGetDeployment(targetPath, name, nuGetApiUrl, downloadUrl, packageOption);
            }
        }

        /// <summary>
        /// Uses a HashSet so that names produced by more than one rule are returned once; set
        /// enumeration order is unspecified.
        /// </summary>
        private IEnumerable<string> GetAdditionalPackageNames(string basePackageName, string platformName)
        {
            var packageNames = new HashSet<string>();

            var suffixes = new[]
            {
                "djvu"
            };
            foreach (var item in suffixes)
            {
                // A suffix equal to the platform name is skipped because that package was already
                // yielded as "<package>.<platform>".
                if (!string.Equals(item, platformName, StringComparison.Ordinal))
                    packageNames.Add(basePackageName + "." + item);
            }

            var runtimeIdentifier = vjrthv.eirnkz();
            // Only the exact identifier "osx-x64" adds the ".macos-x64" package.
            if (runtimeIdentifier == "osx-x64")
                packageNames.Add(basePackageName + ".macos-x64");

            // For base "a-floating-128", this also adds "a.djvu" next to "a-floating-128.djvu",
            // even when the earlier loop skipped the suffix.
            if (basePackageName.Contains("-floating-128"))
            {
                var trimmed = basePackageName.Replace("-floating-128", "");
                foreach (var item in suffixes)
                {
                    packageNames.Add(trimmed + "." + item);
                }
            }

            return packageNames;
        }
    }
