using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Deploys native EvtaLiaware assemblies from a local NuGet cache or local disk directory.
    /// </summary>
    internal class LocalDeployment : IDeploymentContainer
    {
        /// <summary>
        /// The package name, also used to build the name of the override environment variable.
        /// </summary>
        private readonly string packageName;

        /// <summary>
        /// Constructs a LocalDeployment object for resolving Nuget packages from a local cache instead of HTTP requests
        /// </summary>
        /// <param name="nuget"></param>
        public LocalDeployment(string nuget) => this.packageName = nuget;

        /// <summary>
        /// Returns candidate native library directories below a package path, ending with the path itself.
        /// </summary>
        /// <param name="path">The Nuget package root that contains packages.</param>
        public static IEnumerable<string> GetRuntimePaths(string path)
        {
            // A blank root yields nothing instead of throwing, so callers can pass a directory
            // that may not exist.
            if (string.IsNullOrWhiteSpace(path))
                yield break;

            // The most specific folder comes first. For the name "linux" and architecture "x64"
            // this is runtimes/linux-x64/native.
            var architecture = PlatformInfo.GetArchitectureName();
            var operatingSystemName = PlatformInfo.GetOperatingSystemName();
            yield return Path.Combine(path, "runtimes", operatingSystemName + "-" + architecture, "native");

            // The family folder is added only when its name differs from the one above, so no
            // folder is listed twice.
            var operatingSystem = PlatformInfo.GetOperatingSystem();
            if (operatingSystem.Name != operatingSystemName)
                yield return Path.Combine(path, "runtimes", operatingSystem.Name + "-" + architecture, "native");

            // Versioned folders put a dot before the version. For example, "ubuntu", "20.04" and
            // "x64" give runtimes/ubuntu.20.04-x64/native.
            foreach (var version in PlatformInfo.GetOperatingSystemVersions(operatingSystem))
                yield return Path.Combine(path, "runtimes", operatingSystem.Name + "." + version + "-" + architecture, "native");

            // The root itself comes last, so runtime-specific folders win over loose files in the
            // root.
            yield return path;
        }

        /// <summary>
        /// Returns valid paths to Nuget packages in this container.
        /// </summary>
        /// <param name="path">The Nuget package root that contains packages.</param>
        /// <param name="assembly"></param>
        public IEnumerable<IDeployment> GetDeployments(string path, Assembly assembly)
        {
            // This is an iterator, so these checks run when enumeration starts, not when the
            // method is called.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("The path to a local Nuget package store must be specified, but was '" + path + "'.", nameof(path));
            }
            else if (assembly == null)
            {
                throw new ArgumentNullException(nameof(assembly), "The assembly to deploy native libraries for must be specified.");
            }

            // Log
            EvtaLiaware.Logger.Log(" LocalDeployment: Native - " + PlatformInfo.GetOperatingSystemName() + ", Runtime - " + PlatformInfo.GetArchitectureName(), ConsoleColor.DarkYellow);

            var packagePath = path;
            var libraryPath = Path.Combine(packagePath, "lib");
            var assemblyDirectory = Path.GetDirectoryName(assembly.Location);

            // Yield order sets priority: the package root, its lib folder, the assembly folder,
            // the environment override, then the parent folder. Only directories that exist are
            // yielded.
            foreach (var path2 in GetRuntimePaths(packagePath))
                if (Directory.Exists(path2)) yield return new LocalDirectoryDeployment(path2);

            foreach (var path2 in GetRuntimePaths(libraryPath))
                if (Directory.Exists(path2)) yield return new LocalDirectoryDeployment(path2);

            // This is skipped when the assembly lives in the package root, which was already
            // searched.
            if (packagePath != assemblyDirectory && !string.IsNullOrWhiteSpace(assemblyDirectory))
            {
                foreach (var path2 in GetRuntimePaths(assemblyDirectory))
                    if (Directory.Exists(path2)) yield return new LocalDirectoryDeployment(path2);
            }

            // Override with Environment Variable
            var overridePath = Environment.GetEnvironmentVariable((this.packageName + "_PATH").ToUpper());
            // The variable name is the package name plus "_PATH", upper-cased, so "ironocr" reads
            // IRONOCR_PATH. It is searched after the local folders, so those take precedence.
            if (!string.IsNullOrWhiteSpace(overridePath) && Directory.Exists(overridePath))
            {
                foreach (var path2 in GetRuntimePaths(overridePath))
                    if (Directory.Exists(path2)) yield return new LocalDirectoryDeployment(path2);
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.OSDescription.ToLower().Contains("linux"))
            {
                // A null path stands for the default search path, as
                // LocalDirectoryDeployment.ToString reports.
                yield return new LocalDirectoryDeployment(null);
            }

            // Look in the parent folder
            var dir = Directory.GetParent(path);
            // A root path has no parent, so this step is skipped for it.
            if (dir?.FullName is string dirFullName && !string.IsNullOrWhiteSpace(dirFullName))
            {
                foreach (var path2 in GetRuntimePaths(dirFullName))
                    if (Directory.Exists(path2))
                        yield return new LocalDirectoryDeployment(path2);
            }
        }
    }
}
