using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A deployment of native libraries that already exist in a local directory.
    /// </summary>
    internal class LocalDirectoryDeployment : IDeployment
    {
        private readonly string sourcePath;
        private readonly string path;

        /// <summary>
        /// No managed assembly belongs to a directory deployment.
        /// </summary>
        public Assembly Assembly => null;

        public string SourcePath => this.sourcePath;

        public virtual string ActualPath => Path;

        /// <summary>
        /// This is checked on every read, so it follows the directory's current state. A null path
        /// reports false.
        /// </summary>
        public bool IsDeployed => System.IO.Directory.Exists(Path);

        public string Name => Path;

        public string Path => this.path;

        public LocalDirectoryDeployment(string path)
        {
            // Source and target are the same folder because nothing is copied.
            this.sourcePath = path;
            this.path = path;
        }

        /// <summary>
        /// Nothing to clean up; the directory is not owned by this deployment.
        /// </summary>
        public void Cleanup()
        {
        }

        /// <summary>
        /// Nothing to deploy; the libraries are already in place.
        /// </summary>
        public void Deploy()
        {
        }

        /// <summary>
        /// Builds a descriptive error message for a failure to use this directory.
        /// </summary>
        public string GetErrorMessage(Exception exception)
        {
            // exception must not be null, since its Message is read directly.
            var message = "Failed to use native libraries from the local directory '" + Path + "': " + exception.Message + ".";
            var solution = "Ensure the directory exists and contains the native runtime libraries.";
            var category = "Local";
            return ExceptionHelper.FormatMessage(message, solution, category, null);
        }

        public override string ToString()
        {
            // A null path is the default search entry that LocalDeployment yields on Linux.
            if ((object)Path == null) return "(default search path)";
            return Path ?? "";
        }
    }
}
