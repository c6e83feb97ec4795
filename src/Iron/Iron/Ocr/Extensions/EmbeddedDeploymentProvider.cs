/*
 * Supplies candidate locations for a native library that ships as an embedded resource of an
 * assembly. GetRuntimeDirectories expands the given directory into runtime-specific paths and then
 * the directory itself. tcvjxu pairs each of those paths with the assembly and with the resource
 * template and extension stored at construction, creating one EmbeddedResourceDeployment per path.
 * Unlike DirectoryDeploymentProvider, it does not check whether any path exists.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class EmbeddedDeploymentProvider : rdlfmr
    {
        private readonly string resourceTemplate;
        private readonly string fileExtension;

        /// <summary>
        /// Yields the same order as in DirectoryDeploymentProvider but does not test basePath for
        /// blank; a null basePath makes Path.Combine throw when enumeration starts.
        /// </summary>
        public static IEnumerable<string> GetRuntimeDirectories(string basePath)
        {
            var architecture = rdlflu.rbgqbw();
            var operatingSystem = rdlflu.rbgqbz();
            yield return Path.Combine(basePath, @"runtimes", operatingSystem + @"-" + architecture, @"native");
            var platform = rdlflu.rbgqbx();
            if(platform.ttpdmi != operatingSystem)
            {
                yield return Path.Combine(basePath, @"runtimes", platform.ttpdmi + @"-" + architecture, @"native");
            }
            foreach (var version in rdlflu.rbgqby(platform))
            {
                yield return Path.Combine(basePath, @"runtimes", platform.ttpdmi + @"" + version + @"-" + architecture, @"native");
            }
            yield return basePath;
        }

        /// <summary>
        /// Both values are validated eagerly here, whereas the checks in tcvjxu run only once
        /// enumeration starts.
        /// </summary>
        public EmbeddedDeploymentProvider(string template, string extension)
        {
            if(string.IsNullOrWhiteSpace(template))
            {
                throw new ArgumentException(@"Template " + template + @" was not valid", nameof(template));
            }
            if(string.IsNullOrWhiteSpace(extension))
            {
                throw new ArgumentException(@"File extension " + extension + @" was not valid", nameof(extension));
            }
            resourceTemplate = template;
            fileExtension = extension;
        }

        public IEnumerable<rdlfmp> tcvjxu(string directory, Assembly assembly)
        {
            if(string.IsNullOrWhiteSpace(directory))
            {
                throw new ArgumentException(@"Assembly file path " + directory + @" was not valid", nameof(directory));
            }
            if(assembly == null)
            {
                throw new ArgumentNullException(@"Value cannot be null.", nameof(assembly));
            }
            Logger.Log(@"Assemebly Information for " + rdlflu.rbgqbz() + @" (" + rdlflu.rbgqbw(), ConsoleColor.DarkYellow);
            // Yields a deployment for every candidate path, including directories that do not
            // exist.
            foreach (var item in EmbeddedDeploymentProvider.GetRuntimeDirectories(directory))
            {
                yield return new EvtaLiaware.Deployment.EmbeddedResourceDeployment(item, assembly, resourceTemplate, fileExtension);
            }
        }
    }
}
