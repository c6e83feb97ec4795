/*
 * Represents a runtimes folder already on disk, or none. Path, Name, ActualPath and flnxoi all
 * return the directory given to the constructor. Deploy and Cleanup do nothing, so being deployed
 * only means that the folder exists. mtwuei turns a load failure into the text returned by
 * vjrthy.lyxwiv.
 */
using System;
using System.IO;
using System.Reflection;

namespace Iron.Ocr.Extensions;

/// <summary>
///     A dependency that's already installed.
/// </summary>
class vjrtiv : vjrtiq
    {
        /// <param name="runtimesDirectory">The folder for the NuGet installed runtimes.</param>
        public vjrtiv(string runtimesDirectory)
        {
            this.runtimesDirectory = runtimesDirectory;
            path = runtimesDirectory;
        }

        /// <summary>
        /// No managed assembly is attached to a folder candidate.
        /// </summary>
        public Assembly Assembly => null;
        private readonly string runtimesDirectory;
        public string flnxoi => runtimesDirectory;
        /// <summary>
        /// Virtual so that a subclass can report a different load path while Path stays the folder.
        /// </summary>
        public virtual string ActualPath => Path;

        /// <summary>
        /// False for a null path as well as for a missing folder.
        /// </summary>
        public bool IsDeployed => Directory.Exists(Path);

        public string Name => Path;

        private readonly string path;
        public string Path => path;

        /// <summary>
        /// Builds the message from exception.Message, so the exception must not be null.
        /// </summary>
        public string mtwuei(Exception exception)
        {
            var result = vjrthy.lyxwiv(
                "The following error occurred loading a borrowed dependency from NuGet runtimes path: " +
                Path + "\n\n" + exception.Message +
                "\n\nCould not borrow dependency from the NuGet runtimes path, uninstalling and re-attempting install.",
                "RuntimePath Load Error Rescue Hook", "16", null);
            return result;
        }

        public void Cleanup()
        {
        }

        public override string ToString()
        {
            if (Path == null) return "Error: Path is Null";
            return Path ?? "";
        }

        public void Deploy()
        {
        }
    }
