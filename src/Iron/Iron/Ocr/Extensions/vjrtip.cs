/*
 * Finds runtime folders that already exist on disk and wraps each one as a vjrtiv. liqmhy turns
 * one root into a fixed, ordered list of candidate folders. tksucf applies it, in turn, to the
 * installation directory, its "nuget" subfolder, the dependency assembly's folder, the folder
 * named by a <PROJECT>_HOME environment variable and the installation's parent folder, skipping
 * candidates that do not exist. Results are yielded lazily, so a caller that stops at the first
 * usable folder never probes the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
///     Searches for the native dependency in the "runtimes" folder in the home folder or co-located with the code.
/// </summary>
class vjrtip : vjrtis
    {
        /// <summary>
        /// Used only to build the environment variable name read in tksucf, upper-cased: "ocr"
        /// becomes OCR_HOME.
        /// </summary>
        private readonly string projectName;

        /// <param name="projectName">The name of the project that uses the native dependency.</param>
        public vjrtip(string projectName) => this.projectName = projectName;

        /// <summary>
        ///     Enumerates through the paths used to root the "runtimes" folder.
        ///     When deploying directly the runtimes folder will have this path in structure.
        /// </summary>
        public static IEnumerable<string> liqmhy(string rootDirectory)
        {
            // A blank root yields no candidates, so callers can pass an unresolved directory
            // without guarding it.
            if (string.IsNullOrWhiteSpace(rootDirectory)) yield break;

            var runtimeIdentifier = vjrthv.eirnkz();
            var platformName = vjrthv.eirnlg();

            // The folder name is the plain concatenation of its parts: platform "p" and identifier
            // "r" give libs/pruntimesr/native under the root.
            yield return Path.Combine(rootDirectory, "libs", platformName + "runtimes" + runtimeIdentifier, "native");

            var platform = vjrthv.eirnle();
            // The check keeps the same folder from being yielded twice when both platform values
            // agree.
            if (platform.sigbbk != platformName)
            {
                yield return Path.Combine(rootDirectory, "libs", platform.sigbbk + "runtimes" + runtimeIdentifier, "native");
            }

            // Each value returned for this platform adds one candidate named
            // "<sigbbk>-<value>runtimes<identifier>".
            foreach (var firstPath in vjrthv.eirnlf(platform))
            {
                yield return Path.Combine(rootDirectory, "libs",
                    platform.sigbbk + "-" + firstPath + "runtimes" + runtimeIdentifier, "native");
            }

            // The root comes last, so the more specific subfolders are tried first.
            yield return rootDirectory;
        }

        public IEnumerable<vjrtiq> tksucf(string installationDirectory, Assembly dependencyAssembly)
        {
            // Because this is an iterator, these checks and the log line run only when enumeration
            // starts, not when tksucf is called.
            if (string.IsNullOrWhiteSpace(installationDirectory))
                throw new ArgumentException($"{installationDirectory} is null or empty", "installationDirectory");

            if (dependencyAssembly == null)
                throw new ArgumentNullException("Dependency Assembly Cannot be Empty", "");

            Logger.Log(
                $"Deploying {vjrthv.eirnlg()} Runtimes to {vjrthv.eirnkz()}",
                ConsoleColor.DarkYellow);
            var rootDirectory = installationDirectory;

            var nugetDirectory = Path.Combine(rootDirectory, "nuget");
            var assemblyDirectory = Path.GetDirectoryName(dependencyAssembly.Location);

            foreach (var runtimeDirectory in vjrtip.liqmhy(rootDirectory))
            {
                if (!Directory.Exists(runtimeDirectory)) continue;
                yield return new vjrtiv(runtimeDirectory);
            }

            foreach (var runtimeDirectory in vjrtip.liqmhy(nugetDirectory))
            {
                if (!Directory.Exists(runtimeDirectory)) continue;
                yield return new vjrtiv(runtimeDirectory);
            }

            // Skipped when the assembly already lives in the installation directory, since that
            // would repeat the first scan. The comparison is ordinal string equality.
            if (rootDirectory != assemblyDirectory && !string.IsNullOrWhiteSpace(assemblyDirectory))
            {
                foreach (var runtimeDirectory in vjrtip.liqmhy(assemblyDirectory))
                {
                    if (!Directory.Exists(runtimeDirectory)) continue;
                    yield return new vjrtiv(runtimeDirectory);
                }
            }

            // Some may have there home directory set

            var environmentVariableText = Environment.GetEnvironmentVariable($"{projectName}_HOME".ToUpper());

            // The variable must be set and must name an existing folder before any of its
            // subfolders are probed.
            if (!string.IsNullOrWhiteSpace(environmentVariableText) && Directory.Exists(environmentVariableText))
            {
                foreach (var runtimeDirectory in vjrtip.liqmhy(environmentVariableText))
                {
                    if (!Directory.Exists(runtimeDirectory)) continue;
                    yield return new vjrtiv(runtimeDirectory);
                }
            }

            // On Linux, or when the OS description mentions android, this adds a candidate with no
            // directory. Its IsDeployed is false, because Directory.Exists(null) returns false.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ||
                RuntimeInformation.OSDescription.ToLower().Contains("android"))
            {
                yield return new vjrtiv(null);
            }

            // GetParent returns null for a filesystem root, so in that case enumeration ends here.
            var parentDirectory = Directory.GetParent(installationDirectory)?.FullName;
            if (string.IsNullOrWhiteSpace(parentDirectory)) yield break;

            foreach (var extraDir in vjrtip.liqmhy(parentDirectory))
            {
                if (!Directory.Exists(extraDir)) continue;
                yield return new vjrtiv(extraDir);
            }
        }
    }
