/*
 * Produces candidate NuGet deployments for a native library: first from the plain package name,
 * then from that name suffixed with the runtime name returned by oxyili.lgftql(). Candidates are
 * yielded lazily, so a consumer that accepts the first one never builds or logs the second.
 */
using EvtaLiaware;
using EvtaLiaware.Deployment;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class IronNugetDeployment : oxyimf
    {
        private readonly string packageName;
        private readonly string version;
        private readonly string osName;
        private readonly string architecture;

        public IronNugetDeployment(string packageName, string version, string osName, string architecture)
        {
            this.packageName = packageName;
            this.version = version;
            this.osName = osName;
            this.architecture = architecture;
        }

        /// <summary>
        /// Because this is an iterator, the dllName check and the runtime lookup run on the first
        /// MoveNext, not when the method is called. For package "P" and runtime name "R", the
        /// candidates are "P" then "P.R", and both share the same version, OS and architecture.
        /// </summary>
        public IEnumerable<oxyimd> GetIronNuGetDeploy(string dllName, Assembly assembly)
        {
            if (string.IsNullOrWhiteSpace(dllName)) throw new ArgumentException("NuGet package name is required", nameof(dllName));

            string runtimeName = oxyili.lgftql();

            Logger.Log("Looking for deployment for " + packageName, ConsoleColor.DarkYellow);

            oxyimd deployment = new NuGetDeployment(dllName, packageName, version, osName, architecture);
            yield return deployment;
            Logger.Log("Looking for deployment for " + packageName + "." + runtimeName, ConsoleColor.DarkYellow);
            deployment = new NuGetDeployment(dllName, packageName + "." + runtimeName, version, osName, architecture);
            yield return deployment;
        }
    }
}
