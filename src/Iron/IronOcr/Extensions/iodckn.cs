/*
 * Finds and checks a license key for a component type. GetLicense first tries the key that
 * context.xkpdtu returns for the type, then opens a license stream and validates its whole text
 * through an iodcri built by iodcri.yqolmv, with this instance's validator attached when one is
 * set. The stream search tries, in order: an embedded resource, a fixed file path, a file named by
 * an environment variable, the AppDomain license file, and then candidate files in several
 * directories. The search settings are static, so every instance shares them, while the validator
 * belongs to each instance. Every existing file is reported through the iowmiu event before it is
 * used, and any handler can veto it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Threading;

namespace IronOcr.Extensions
{
    internal sealed class iodckn : iodcms
    {
        /// <summary>
        /// Extra directories searched last, before the assembly and module folders. Null means none
        /// are added.
        /// </summary>
        static private string[] searchDirectories;
        static private string licenseFilePath;
        /// <summary>
        /// Holds the name of an environment variable, not the path itself. The variable's value is
        /// read on each lookup.
        /// </summary>
        static private string environmentVariableName;
        public static string[] hmcwny { get { return searchDirectories; } set { searchDirectories = value; } }
        public static string hmcwnz { get { return licenseFilePath; } set { licenseFilePath = value; } }
        public static string hmcwoa { get { return environmentVariableName; } set { environmentVariableName = value; } }

        private iodcmz validator;
        public iodcmz hmcwob { get { return validator; } set { validator = value; } }

        private EventHandler<iodckm> licenseFileFound;
        public event EventHandler<iodckm> iowmiu
        {
            // Lock-free subscribe: combines against a snapshot and retries if another thread
            // replaced the field before CompareExchange ran. This keeps concurrent add and remove
            // calls from losing each other's handlers.
            add
            {
                EventHandler<iodckm> combined = null;
                EventHandler<iodckm> current = licenseFileFound;
                do
                {
                    EventHandler<iodckm> previous = current;
                    combined = (EventHandler<iodckm>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref licenseFileFound, combined, previous);
                } while ((object)current != previous);
            }

            remove
            {
                EventHandler<iodckm> combined = null;
                EventHandler<iodckm> current = licenseFileFound;
                do
                {
                    EventHandler<iodckm> previous = current;
                    combined = (EventHandler<iodckm>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref licenseFileFound, combined, previous);
                } while ((object)current != previous);
            }
        }

        public iodckn() { }
        /// <summary>
        /// Rejects null here. The parameterless constructor instead leaves the validator null, so
        /// keys keep whatever iodcri.yqolmv gave them.
        /// </summary>
        public iodckn(iodcmz validator) { if (validator == null) { throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60015), iodiil.agynah(74))); } this.validator = validator; }

        /// <summary>
        /// Returns null when no key validates. Any failure other than iodcks, including the
        /// FileNotFoundException from a fruitless search, is rethrown wrapped in iodcks with the
        /// type and instance.
        /// </summary>
        public iodcrr GetLicense(iodcmq context, Type type, object instance)
        {
            iodcrr result = null;
            try
            {
                string key = context.xkpdtu(type);
                if (key != null)
                {
                    result = ValidateKey(key, context, type, instance);
                }
                // The stream is searched only when the first key was absent or failed, so a good
                // first key never touches the file system.
                if (result == null)
                {
                    Stream stream = OpenLicenseStream(context, type);
                    using (stream)
                    {
                        // The entire stream text, trailing newlines included, is passed on as the
                        // key.
                        key = new StreamReader(stream).ReadToEnd();
                    }
                    if (key != null)
                    {
                        result = ValidateKey(key, context, type, instance);
                    }
                }
                // The key handed to context.xkpdtv is whichever one validated last, the first key
                // or the file text.
                if (result != null)
                {
                    context.xkpdtv(type, key);
                }
            }
            catch (Exception ex)
            {
                if (ex is iodcks)
                {
                    throw;
                }
                throw new iodcks(type, instance, ex.Message, ex);
            }
            return result;
        }

        protected iodcrr ValidateKey(string key, iodcmq context, Type type, object instance) { return CreateLicenseKey(key).yqolnd(key, context, type, instance); }

        protected void OnLicenseFileFound(iodckm args)
        {
            // Reads the field once, so an unsubscribe on another thread between the null check and
            // the call cannot leave a null delegate to invoke.
            EventHandler<iodckm> handler = licenseFileFound;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private iodcri CreateLicenseKey(string key)
        {
            iodcri result = iodcri.yqolmv(key);
            if (hmcwob != null)
            {
                result.fhuwkq = hmcwob;
            }
            return result;
        }

        private Stream OpenLicenseStream(iodcmq context, Type type)
        {
            // The resource name is the type's full name plus the same first suffix used later for
            // files on disk.
            Stream result = type.Assembly.GetManifestResourceStream(type.FullName + ioddbf.ucsqxp(iodiio.agynar("", 61069), iodiil.agynah(75)));
            if (result != null)
            {
                return result;
            }

            // Each file source below is used only when IsUsableLicenseFile accepts it, so a vetoed
            // or missing file falls through to the next source.
            string filePath = hmcwnz;
            if (IsUsableLicenseFile(filePath))
            {
                return new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }

            string variableName = hmcwoa;
            if (!string.IsNullOrEmpty(variableName))
            {
                string environmentValue = Environment.GetEnvironmentVariable(variableName);
                if (IsUsableLicenseFile(environmentValue))
                {
                    return new FileStream(environmentValue, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
            }

            AppDomainSetup setupInformation = AppDomain.CurrentDomain.SetupInformation;
            if (setupInformation != null && IsUsableLicenseFile(setupInformation.LicenseFile))
            {
                return new FileStream(setupInformation.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            }

            // Directory order sets the priority: hmcwny entries, then the folder the
            // type-resolution service reports for the assembly, then the module's own folder.
            // Duplicates are simply checked twice.
            List<string> directories = new List<string>();
            if (hmcwny != null)
            {
                directories.AddRange(hmcwny);
            }
            if (context != null)
            {
                ITypeResolutionService typeResolutionService = (ITypeResolutionService)context.xkpdtw(typeof(ITypeResolutionService));
                if (typeResolutionService != null)
                {
                    string pathOfAssembly = typeResolutionService.GetPathOfAssembly(type.Assembly.GetName());
                    if (pathOfAssembly != null && pathOfAssembly.Length > 0)
                    {
                        directories.Add(Path.GetDirectoryName(pathOfAssembly));
                    }
                }
            }
            string fullyQualifiedName = type.Module.FullyQualifiedName;
            if (fullyQualifiedName != null)
            {
                string directoryName = Path.GetDirectoryName(fullyQualifiedName);
                if (directoryName != null && directoryName.Length > 0)
                {
                    directories.Add(directoryName);
                }
            }

            Exception lastError = null;
            string name = type.Assembly.GetName().Name;
            // For a directory "C:\app" and an assembly named "Foo", the candidates are
            // "C:\app\Foo" followed by each of the three suffixes in order. The first one that is
            // accepted wins.
            foreach (string directory in directories)
            {
                try
                {
                    string basePath = Path.Combine(directory, name);
                    string[] suffixes = new string[]
                    {
                        ioddbf.ucsqxp(iodiio.agynar("", 61069), iodiil.agynah(75)),
                        ioddbf.ucsqxp(iodiio.agynar("", 59163), iodiil.agynah(86)),
                        ioddbf.ucsqxp(iodiio.agynar("", 57776), iodiil.agynah(87))
                    };
                    for (int i = 0; i < suffixes.Length; i++)
                    {
                        string candidate = basePath + suffixes[i];
                        if (IsUsableLicenseFile(candidate))
                        {
                            return new FileStream(candidate, FileMode.Open, FileAccess.Read, FileShare.Read);
                        }
                    }
                }
                catch (Exception ex)
                {
                    lastError = ex;
                }
            }
            throw new FileNotFoundException(ioddbf.ucsqxp(iodiio.agynar("", 63694), iodiil.agynah(88)), lastError);
        }

        private bool IsUsableLicenseFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            if (!File.Exists(path))
            {
                return false;
            }
            // Fires only for files that exist. If any handler sets qbgmuz, the file is treated as
            // unusable.
            iodckm args = new iodckm(path);
            OnLicenseFileFound(args);
            return !args.qbgmuz;
        }

    }
}
