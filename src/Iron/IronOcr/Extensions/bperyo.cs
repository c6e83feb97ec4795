/*
 * Finds a license key for a type and turns it into a validated license object. GetLicense first
 * tries a key already stored in the context; only if that gives no license does it call
 * OpenLicenseStream. That method searches, in order, an embedded resource, a configured file path,
 * a path held in an environment variable, the AppDomain license file, and finally a list of
 * directories tried with three file suffixes. Each candidate file path goes through IsUsableFile,
 * which raises ndakrf so subscribers can reject it. The static path settings are shared by every
 * instance.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace IronOcr.Extensions
{
    internal sealed class bperyo : bpesat
    {
        private const string SecondLicenseSuffix = "<license-suffix-2>";
        private const string ThirdLicenseSuffix = "<license-suffix-3>";

        /// <summary>
        /// Stays null unless set by the constructor or isdche. While it is null, CreateLicenseFile
        /// leaves sueslq on the parsed object untouched.
        /// </summary>
        bpesba keyValidator;
        /// <summary>
        /// Static directories, searched before the assembly and module directories.
        /// </summary>
        public static string[] isdchb { get; set; }
        public static string isdchc { get; set; }
        /// <summary>
        /// Holds the name of an environment variable whose value is a file path, not the path
        /// itself.
        /// </summary>
        public static string isdchd { get; set; }
        /// <summary>
        /// Raised once for each candidate file that exists; a handler that sets ntbdww makes the
        /// search skip that file and go on.
        /// </summary>
        public event EventHandler<bperyn> ndakrf;
        public bpesba isdche
        {
            get
            {
                return keyValidator;
            }
            set
            {
                keyValidator = value;
            }
        }
        public bperyo() { }
        public bperyo(bpesba fo)
        {
            if (fo == null)
            {
                throw new ArgumentNullException(nameof(fo));
            }
            keyValidator = fo;
        }
        /// <summary>
        /// Any failure other than bperyt is wrapped in a bperyt that carries the type and instance,
        /// and bperyt itself is rethrown unchanged. When no file is found, the
        /// FileNotFoundException from OpenLicenseStream arrives here wrapped. A null result
        /// therefore means a key was read but did not produce a license.
        /// </summary>
        public override bpesfs GetLicense(bpesar context, Type type, object instance)
        {
            bpesfs license = null;
            try
            {
                string licFile = context.ykuaeb(type);
                if (licFile != null)
                {
                    license = ygxojj(licFile, context, type, instance);
                }
                if (license == null)
                {
                    //Loads license from an embedded resource or a license file
                    //when the context holds no saved key
                    using (Stream stream = OpenLicenseStream(context, type))
                    {
                        // The whole stream is read as the key text.
                        licFile = new StreamReader(stream).ReadToEnd();
                    }
                    if (licFile != null)
                    {
                        license = ygxojj(licFile, context, type, instance);
                    }
                }
                // The key is stored back in the context only when it produced a license, so later
                // calls can skip the file search.
                if (license != null)
                {
                    context.ykuaec(type, licFile);
                }
            }
            catch (Exception ex)
            {
                if (ex is bperyt)
                {
                    throw;
                }
                throw new bperyt(type, instance, ex.Message, ex);
            }
            return license;
        }
        protected override bpesfs ygxojj(string ymd, bpesar yme, Type ymf, object ymg)
        {
            // Parses the key text first, then has the parsed object validate it against the
            // context, type and instance.
            return CreateLicenseFile(ymd).ybdgst(ymd, yme, ymf, ymg);
        }
        protected void OnLicenseFileFound(bperyn args)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler<bperyn> eventHandler = ndakrf;
            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }
        private bpesfj CreateLicenseFile(string key)
        {
            bpesfj licenseFile = bpesfj.ortfjy(key);
            if (isdche != null)
            {
                licenseFile.sueslq = isdche;
            }
            return licenseFile;
        }
        private Stream OpenLicenseStream(bpesar context, Type type)
        {
            string[] suffixes = { bpesbz.jjfrm, SecondLicenseSuffix, ThirdLicenseSuffix };
            // The resource name is the type's full name plus the first suffix, so type A.B with
            // suffix S looks for "A.BS". This step does not go through IsUsableFile.
            Stream fileStream = type.Assembly.GetManifestResourceStream(type.FullName + bpesbz.jjfrm);
            if (fileStream != null)
            {
                return fileStream;
            }
            string pathToLicense = isdchc;
            if (IsUsableFile(pathToLicense))
            {
                //Tries to get license from the configured file path
                return new FileStream(pathToLicense, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            pathToLicense = isdchd;
            if (!string.IsNullOrEmpty(pathToLicense))
            {
                //Tries to get license from Environment Variable
                string path = Environment.GetEnvironmentVariable(pathToLicense);
                if (IsUsableFile(path))
                {
                    return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
            }
            //Tries to get license from the app license file (executable.exe.config) (Only works for full trust)
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            if (setup != null)
            {
                if (IsUsableFile(setup.LicenseFile))
                {
                    return new FileStream(setup.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
            }
            // Directories are tried in the order they are added: configured ones, then the
            // assembly's resolved location, then the module's folder. The first usable file wins.
            List<string> directories = new List<string>();
            //Tries to find file in configured directories
            if (isdchb != null)
            {
                directories.AddRange(isdchb);
            }
            if (context != null)
            {
                ITypeResolutionService typeResService = (ITypeResolutionService)context.ykuaed(typeof(ITypeResolutionService));
                if (typeResService != null)
                {
                    string gacpath = typeResService.GetPathOfAssembly(type.Assembly.GetName()); // this happens when the assembly is in the GAC(ie: System.Design)
                    if (gacpath != null && gacpath.Length > 0)
                    {
                        directories.Add(Path.GetDirectoryName(gacpath));
                    }
                }
            }
            string path2 = type.Module.FullyQualifiedName;
            if (path2 != null)
            {
                string sureDir = Path.GetDirectoryName(path2);
                if (sureDir != null && sureDir.Length > 0)
                {
                    directories.Add(sureDir);
                }
            }
            // Only the exception from the last failing directory is kept, and it becomes the inner
            // exception of the final FileNotFoundException.
            Exception ex = null;
            string fileName = type.Assembly.GetName().Name;
            foreach (string dir in directories)
            {
                try
                {
                    // The file name is the assembly's simple name with each suffix appended, e.g.
                    // directory C:\app and assembly Foo give C:\app\Foo plus each suffix in turn.
                    string path = Path.Combine(dir, fileName);
                    for (int i = 0; i < suffixes.Length; i++)
                    {
                        string newFile = path + suffixes[i];
                        if (IsUsableFile(newFile))
                        {
                            return new FileStream(newFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                        }
                    }
                }
                catch (Exception transEx)
                {
                    ex = transEx;
                }
            }
            throw new FileNotFoundException(bpesbz.grudz, ex);
        }
        /// <summary>
        /// Returns true only for a non-empty path to an existing file that no handler rejected.
        /// Because it raises the event, each call notifies subscribers again.
        /// </summary>
        private bool IsUsableFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            if (File.Exists(path))
            {
                bperyn args = new bperyn(path);

                OnLicenseFileFound(args);
                if (args.ntbdww)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
