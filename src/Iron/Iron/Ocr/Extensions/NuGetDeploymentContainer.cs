/*
 * Yields NuGetDeployment candidates for one set of package settings, tried in order: the base
 * package, then the base package with the platform package suffix, and on macOS further names from
 * GetPackageCandidates. The four constructor values are passed unchanged to every deployment it
 * creates. A log line comes before each yield. Because GetDeployments is an iterator, nothing
 * runs, the path check included, until the caller starts enumerating.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Contains common Nuget Container logic for all Evtaliaware libraries.  
    /// </summary>
    internal class NuGetDeploymentContainer : IDeploymentContainer
    {
        private readonly string basePackage;
        private readonly string libVersion;
        private readonly string offProdPackage;
        private readonly string offBetaPackage;

        /// <summary>
        /// Constructs a new NuGetDeploymentContainer
        /// </summary>
        public NuGetDeploymentContainer(string basePackage, string libVersion, string offProdPackage, string offBetaPackage)
        {
            this.basePackage = basePackage;
            this.libVersion = libVersion;
            this.offProdPackage = offProdPackage;
            this.offBetaPackage = offBetaPackage;
        }

        /// <summary>
        /// Returns valid paths to Nuget packages in this container.
        /// </summary>
        public IEnumerable<IDeployment> GetDeployments(string path, Assembly assembly)
        {
            // This throws on the first MoveNext, not when GetDeployments is called, since the
            // whole iterator body is deferred.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException($"The path to a local Nuget package store must be specified for {nameof(NuGetDeploymentContainer)}.{nameof(path)}", nameof(path));
            }

            var suffix = PlatformInfo.GetPackageSuffix();

            EvtaLiaware.Logger.Log(" NuGetDeploymentContainer: Using Nuget package - " + this.basePackage, ConsoleColor.DarkYellow);
            yield return new EvtaLiaware.Deployment.NuGetDeployment(path, this.basePackage, this.libVersion, this.offProdPackage, this.offBetaPackage);

            EvtaLiaware.Logger.Log(" NuGetDeploymentContainer: Using Nuget package - " + this.basePackage + "." + suffix, ConsoleColor.DarkYellow);
            // The suffix is always joined with a dot, so base "P" and suffix "x" give package
            // "P.x".
            yield return new EvtaLiaware.Deployment.NuGetDeployment(path, this.basePackage + "." + suffix, this.libVersion, this.offProdPackage, this.offBetaPackage);

            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                // These candidates come after the two primary deployments, so a caller that stops
                // at the first usable deployment never builds them.
                foreach (var cand in GetPackageCandidates(this.basePackage, suffix))
                {
                    EvtaLiaware.Logger.Log(" NuGetDeploymentContainer: Resolved package - " + cand, ConsoleColor.DarkYellow);
                    yield return new EvtaLiaware.Deployment.NuGetDeployment(path, cand, this.libVersion, this.offProdPackage, this.offBetaPackage);
                }
            }
        }

        /// <summary>
        /// Returns candidate runtime-specific package names.
        /// </summary>
        /// <param name="baseName">The base Nuget package name (ironocr)</param>
        /// <param name="version">The runtime-specific package suffix.</param>
        /// <returns></returns>
        private IEnumerable<string> GetPackageCandidates(string baseName, string version)
        {
            // The HashSet drops duplicates, so the ".linux" name added by both the loop and the
            // architecture check appears once. Names come back in HashSet enumeration order.
            var ret = new HashSet<string>();
            // Holds only the empty string, so each loop adds just baseName + ".linux". The first
            // loop skips it when the suffix is itself empty.
            var candidates = new string[] { "" };
            foreach (var cand in candidates)
            {
                if (!string.Equals(cand, version, StringComparison.Ordinal))
                    ret.Add(baseName + ".linux" + cand);
            }

            var osPlatform = PlatformInfo.GetArchitectureName();
            if (osPlatform == "linux-x64") ret.Add(baseName + ".linux");

            // Local only, path cleanup.  
            if (baseName.Contains("Local.Only"))
            {
                // For example, "AbcLocal.Only" becomes "Abc", which adds "Abc.linux".
                var clean = baseName.Replace("Local.Only", "");
                foreach (var cand in candidates)
                {
                    ret.Add(clean + ".linux" + cand);
                }
            }

            return ret;
        }
    }
}
