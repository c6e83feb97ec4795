/*
 * Finds license text for a type and turns it into a license, first from a key saved in the
 * LicenseContext and then from a license source found by LocateFile. LocateFile tries sources in a
 * fixed order: an embedded resource, the LicenseFile1 path, the path held in the environment
 * variable named by LicenseFile2, the AppDomain license file, and then candidate directories
 * combined with the assembly name. Each file found on disk passes through IsAcceptedLicenseFile,
 * which raises MissingLicense so a handler can reject it through WorkerMustStop. The three static
 * search settings are shared by every provider instance. Instance Options are applied to every
 * license built from text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
    internal sealed class LocalFileLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, and then licenses keep whatever
        /// options StringRuntimeLicense.Create gave them.
        /// </summary>
        private LicenseOptions _internalLicenseContext;

        /// Additional directories searched for the license file.
        public static String[] LicenseFile { get; set; }

        /// Path of a license file that is used first when it is accepted.
        public static string LicenseFile1 { get; set; }

        /// Name of an environment variable that holds the path of a license file.
        public static string LicenseFile2 { get; set; }

        /// Options handed on to every license created from text.
        public LicenseOptions Options
        {
            get { return _internalLicenseContext; }
            set { _internalLicenseContext = value; }

        }

        /// Raised for every license file found on disk, before it is used.
        public event EventHandler<MissingLicenseEventArgs> MissingLicense;

        /// Instantiates a new instance of LocalFileLicenseProvider
        public LocalFileLicenseProvider()
        {

        }

        /// Instantiates a new instance of LocalFileLicenseProvider with the given options
        public LocalFileLicenseProvider(LicenseOptions context)
        {
            if (context == null) throw new ArgumentNullException("context");
            _internalLicenseContext = context;
        }

        /// Gets the license for the given type, from the saved key or from a license file.
        public License GetLicense(LicenseContext context, Type type, object instance)
        {
            License license = null;
            try
            {
                //1.check context
                var calculatedLicense = context.GetSavedLicenseKey(type);
                // The saved key is tried first. If GetLicenseFromText yields null, the search
                // falls through to the file step.
                if (calculatedLicense != null)
                {
                    license = GetLicenseFromText(calculatedLicense, context, type, instance);
                }

                //2.check file
                if (license == null)
                {
                    // LocateFile returns a stream or throws. A FileNotFoundException from it is
                    // wrapped into a LicenseException by the catch below. Disposing the reader
                    // also closes the located stream.
                    using (var textReader = new StreamReader(LocateFile(context, type)))
                    {
                        calculatedLicense = textReader.ReadToEnd();

                    }
                    if (calculatedLicense != null)
                    {
                        license = GetLicenseFromText(calculatedLicense, context, type, instance);
                    }
                }

                // The text is saved only when it produced a license, so a later call can take the
                // saved-key branch if the context keeps saved keys.
                if (license != null)
                    context.SetSavedLicenseKey(type, calculatedLicense);
            }
            catch (Exception ex)
            {
                // If we are already a LicenseException just rethrow
                //
                if (ex is LicenseException)
                    throw;
                // Non-license exceptions are wrapped with the type and instance, keeping the
                // original message and exception as inner.
                throw new LicenseException(type, instance, ex.Message, ex);
            }
            return license;
        }

        /// Creates a license from the given license text.
        protected License GetLicenseFromText(string licenseText, LicenseContext context, Type type, object instance)
        {
            // The same text both builds the StringRuntimeLicense and is passed to it, so that
            // object decides whether a license results.
            return CreateLicense(licenseText).GetLicenseFromText(licenseText, context, type, instance);
        }

        /// Raises the MissingLicense event.
        protected void MissingLicenseEvent(MissingLicenseEventArgs e)
        {
            // The handler is copied to a local so it cannot become null between the check and the
            // call.
            EventHandler<MissingLicenseEventArgs> eh = MissingLicense;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        private StringRuntimeLicense CreateLicense(string c)
        {
            var lic = StringRuntimeLicense.Create(c);
            if (Options != null)
            {
                lic.Options = Options;
            }
            return lic;
        }

        private Stream LocateFile(LicenseContext context, Type type)
        {
            // An embedded resource wins over every file. For type A.B.C the resource name is
            // "A.B.C.lic". It skips IsAcceptedLicenseFile, so MissingLicense is not raised for it.
            var stream = type.Assembly.GetManifestResourceStream(type.FullName + ".lic");
            if (stream != null)
            {
                return stream;
            }
            if (IsAcceptedLicenseFile(LicenseFile1))
            {
                return new FileStream(LicenseFile1, FileMode.Open, FileAccess.Read, FileShare.Read);
            }

            // LicenseFile2 holds a variable name, not a path. Its value is read and then checked
            // like any other path.
            if (LicenseFile2 != null)
            {
                if (!String.IsNullOrEmpty(LicenseFile2))
                {
                    var licenseFileName = Environment.GetEnvironmentVariable(LicenseFile2);
                    if (IsAcceptedLicenseFile(licenseFileName))
                    {
                        return new FileStream(licenseFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    }
                }
            }

            var current = AppDomain.CurrentDomain.SetupInformation;
            if (current != null)
            {
                if (IsAcceptedLicenseFile(current.LicenseFile))
                {
                    return new FileStream(current.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
            }

            // Insertion order sets priority: configured directories first, then the assembly path
            // from the resolver, then the module directory.
            var locations = new List<string>();
            if (LicenseFile != null)
            {
                locations.AddRange(LicenseFile);
            }
            if (context != null)
            {
                // This directory is added only when the context supplies an ITypeResolutionService
                // that reports a non-empty assembly path.
                var resolver = (ITypeResolutionService)context.GetService(typeof(ITypeResolutionService));
                if (resolver != null)
                {
                    var path = resolver.GetPathOfAssembly(type.Assembly.GetName());
                    if (path != null && path.Length > 0)
                    {
                        locations.Add(Path.GetDirectoryName(path));
                    }
                }
            }
            var moduleLoc = type.Module.FullyQualifiedName;
            if (moduleLoc != null)
            {
                var path = Path.GetDirectoryName(moduleLoc);
                if (path != null)
                {
                    if (path.Length > 0)
                    {
                        locations.Add(path);
                    }
                }
            }

            Exception lastExp = null;
            // For assembly "Foo" and location "C:\lic", "C:\lic\Foo.lic" is checked first, then
            // the same base with each of the other two suffixes in order.
            var name = type.Assembly.GetName().Name;
            foreach (var location in locations)
            {
                // A failure in one location is recorded and the search moves to the next location.
                // Only the last such exception reaches the thrown error.
                try
                {
                    var licensePath = Path.Combine(location, name);
                    var suffixes = new[] { ".lic", "LICENSE_SUFFIX_2", "LICENSE_SUFFIX_3" };
                    foreach (var suffix in suffixes)
                    {
                        var file = licensePath + suffix;
                        if (IsAcceptedLicenseFile(file))
                        {
                            return new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                        }
                    }
                }
                catch (Exception exp)
                {
                    lastExp = exp;
                }
            }
            // Reached only when no source was accepted. The inner exception is null if no location
            // threw.
            throw new FileNotFoundException("Missing embedded resource [License.lic]  "
                + "Try deleting your browser cache https://help.example/hc/en-us/articles/360046598531."
                , lastExp);
        }

        /// <summary>
        /// Returns true only for a non-empty path to an existing file whose MissingLicense handlers
        /// left WorkerMustStop false. The event is raised only after the existence check passes.
        /// </summary>
        private bool IsAcceptedLicenseFile(string fileLocation)
        {
            if (string.IsNullOrEmpty(fileLocation))
            {
                return false;
            }

            // File.Exists also returns false when the path cannot be accessed, so such files are
            // skipped silently.
            if (!File.Exists(fileLocation))
            {
                return false;
            }

            var e = new MissingLicenseEventArgs(fileLocation);
            MissingLicenseEvent(e);

            return !e.WorkerMustStop;
        }
    }
}
