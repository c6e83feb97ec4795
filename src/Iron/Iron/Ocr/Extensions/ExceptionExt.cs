using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The detailed constructor passes no message to the base class. The overridden Message builds
    /// the text from the stored fields instead.
    /// </summary>
    internal class CoreComponentNotFoundException : IronCoreComponentException
    {
        private readonly string coreVersionName;
        private readonly System.Version nugetPackageVersion;
        private readonly System.Version nativeVersion;
        private readonly CoreComponentTarget target;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreComponentNotFoundException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public CoreComponentNotFoundException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreComponentNotFoundException"/> class
        /// with a specified error message and a reference to the inner exception that is 
        /// the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. 
        /// If the innerException parameter is not null, the current exception is raised 
        /// in a catch block that handles the inner exception.</param>
        public CoreComponentNotFoundException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreComponentNotFoundException"/> class
        /// describing the missing core package.
        /// </summary>
        /// <param name="coreVersionName">The version tag of the native code, used in filenames.</param>
        /// <param name="nugetPackageVersion">The NuGet package version number associated to the native code.</param>
        /// <param name="nativeVersion">The version of the native code.</param>
        /// <param name="target">The platform the package was looked up for.</param>
        public CoreComponentNotFoundException(string coreVersionName, System.Version nugetPackageVersion, System.Version nativeVersion, CoreComponentTarget target)
        {
            this.coreVersionName = coreVersionName;
            this.nugetPackageVersion = nugetPackageVersion;
            this.nativeVersion = nativeVersion;
            this.target = target;
        }

        public override string Message
        {
            get
            {
                string message = "";
                // The format has only {0}, so only coreVersionName appears. The two version
                // arguments are accepted but not shown.
                string header = string.Format("Cannot find valid package info to download Core package for .NET {0}", coreVersionName, nugetPackageVersion, nativeVersion);
                string hint = "Please make sure the matching native runtime package is referenced by the project.";
                string help = "See the installation guide for the supported platforms.";
                // If target is null, both calls yield null and the platform text is a single
                // space.
                string platform = target?.GetOsName() + " " + target?.GetArchitecture();
                string platformLine = "Target platform: " + platform + ".";
                message = message + header + Environment.NewLine + hint + Environment.NewLine + help + Environment.NewLine + platformLine;
                return message;
            }
        }
    }

    /// <summary>
    /// An exception indicating that a Core package for a given operating system
    /// was not found.
    /// </summary>
    internal class CoreComponentNotFoundOsNotSupportedException : IronCoreComponentException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoreComponentNotFoundOsNotSupportedException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public CoreComponentNotFoundOsNotSupportedException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreComponentNotFoundOsNotSupportedException"/> class
        /// with a specified error message and a reference to the inner exception that is 
        /// the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. 
        /// If the innerException parameter is not null, the current exception is raised 
        /// in a catch block that handles the inner exception.</param>
        public CoreComponentNotFoundOsNotSupportedException(string message, Exception inner) : base(message, inner) { }
    }
}
