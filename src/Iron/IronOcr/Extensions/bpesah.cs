/*
 * Resolves a license for a type by turning license text into a license through a parser. Text the
 * context already holds is tried first; otherwise text is read from the first stream found. That
 * stream search runs in a fixed order: an embedded manifest resource, a static file path, a file
 * named by an environment variable, the AppDomain license file, then candidate files in several
 * directories. The three static properties configure this search for every instance, and the
 * instance handler, when set, is attached to each parser. Any failure other than bperyt is wrapped
 * in bperyt.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.IO.IsolatedStorage;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class bpesah : bperyv
    {
        /// <summary>
        /// Optional; when null, CreateLicense leaves the parser's sueslq untouched.
        /// </summary>
        private bpesba licenseHandler;

        /// <summary>
        /// Shared by all instances and searched before the assembly and module directories.
        /// </summary>
        private static string[] searchDirectories;

        private static string licenseFilePath;

        /// <summary>
        /// Holds the name of a variable, not a path; the variable's value is read as the file path.
        /// </summary>
        private static string environmentVariableName;


        public static string[] jcuxfd
        {
            get
            {
                return searchDirectories;
            }
            set
            {
                searchDirectories = value;
            }
        }


        public static string jcuxfe
        {
            get
            {
                return licenseFilePath;
            }
            set
            {
                licenseFilePath = value;
            }
        }


        public static string jcuxff
        {
            get
            {
                return environmentVariableName;
            }
            set
            {
                environmentVariableName = value;
            }
        }

        public bpesba jcuxfg
        {
            get
            {
                return licenseHandler;
            }
            set
            {
                licenseHandler = value;
            }
        }


        public bpesah()
        {
        }


        public bpesah(bpesba handler)
        {
            // A null handler is rejected here, although the parameterless constructor leaves the
            // handler null.
            if (handler != null)
            {
                licenseHandler = handler;
                return;
            }
            throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62931), bpeusp.vskuhm(335)));
        }


        public override bpesfs GetLicense(bpesar context, Type type, object instance)
        {
            bpesfs license = null;
            try
            {
                // A stream is opened only when text from the context is missing or yields no
                // license.
                string text = context.ykuaeb(type);
                if (text != null)
                {
                    license = CreateLicense(text, context, type, instance);
                }
                if (license == null)
                {
                    using (Stream stream = OpenLicenseStream(context, type))
                    {
                        // When no file is found, OpenLicenseStream throws FileNotFoundException,
                        // which the catch below wraps in bperyt.
                        text = new StreamReader(stream).ReadToEnd();
                    }
                    if (text != null)
                    {
                        license = CreateLicense(text, context, type, instance);
                    }
                }
                if (license != null)
                {
                    // Only text that produced a license is passed back to the context for this
                    // type.
                    context.ykuaec(type, text);
                }
            }
            catch (Exception ex)
            {
                // A bperyt is rethrown as is so that it is not wrapped a second time.
                if (ex is bperyt)
                {
                	throw;
                }
                throw new bperyt(type, instance, ex.Message, ex);
            }
            return license;
        }


        private bpesfs CreateLicense(string licenseText, bpesar context, Type type, object instance)
        {
            // The parser is chosen from the text, and the same text is then passed to it again to
            // build the license.
            bpesfj parser = bpesfj.ortfjy(licenseText);
            if (jcuxfg != null)
            {
                parser.sueslq = jcuxfg;
            }
            return parser.ybdgst(licenseText, context, type, instance);
        }


        private Stream OpenLicenseStream(bpesar context, Type type)
        {
            // The resource name is the type's full name plus the same suffix that the directory
            // loop tries first.
            Stream resourceStream = type.Assembly.GetManifestResourceStream(type.FullName + bpespg.pyapmn(bpeuss.vskuhw("", 58029), bpeusp.vskuhm(336)));
            if (resourceStream != null)
            {
                return resourceStream;
            }
            string text2 = jcuxfe;
            if (FileExists(text2))
            {
                return new FileStream(text2, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            string text3 = jcuxff;
            if (!string.IsNullOrEmpty(text3))
            {
                string environmentVariable = Environment.GetEnvironmentVariable(text3);
                if (FileExists(environmentVariable))
                {
                    return new FileStream(environmentVariable, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
            }
            // SetupInformation may be null, so it is checked before LicenseFile is read.
            AppDomainSetup setupInformation = AppDomain.CurrentDomain.SetupInformation;
            if (setupInformation != null && FileExists(setupInformation.LicenseFile))
            {
                return new FileStream(setupInformation.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            // Directories are tried in insertion order: the static ones, then the folder the type
            // resolution service reports for the assembly, then the module's folder.
            List<string> list = new List<string>();
            if (jcuxfd != null)
            {
                list.AddRange(jcuxfd);
            }
            if (context != null)
            {
                ITypeResolutionService typeResolutionService = (ITypeResolutionService)context.ykuaed(typeof(ITypeResolutionService));
                if (typeResolutionService != null)
                {
                    string pathOfAssembly = typeResolutionService.GetPathOfAssembly(type.Assembly.GetName());
                    if (pathOfAssembly != null && pathOfAssembly.Length > 0)
                    {
                        list.Add(Path.GetDirectoryName(pathOfAssembly));
                    }
                }
            }
            string fullyQualifiedName = type.Module.FullyQualifiedName;
            if (fullyQualifiedName != null)
            {
                string directoryName = Path.GetDirectoryName(fullyQualifiedName);
                if (directoryName != null && directoryName.Length > 0)
                {
                    list.Add(directoryName);
                }
            }
            Exception ex = null;
            string name = type.Assembly.GetName().Name;
            foreach (string item in list)
            {
                try
                {
                    string text4 = Path.Combine(item, name);
                    // Each directory gets two candidates; for example, directory C:\app and
                    // assembly name Foo give C:\app\Foo plus the first suffix, then C:\app\Foo
                    // plus the second.
                    for (int i = 0; i < 2; i++)
                    {
                        string text5 = text4;
                        string text6 = ((i == 0) ? bpespg.pyapmn(bpeuss.vskuhw("", 58029), bpeusp.vskuhm(336)) : bpespg.pyapmn(bpeuss.vskuhw("", 61322), bpeusp.vskuhm(337)));
                        text5 += text6;
                        if (FileExists(text5))
                        {
                            return new FileStream(text5, FileMode.Open, FileAccess.Read, FileShare.Read);
                        }
                    }
                }
                catch (Exception ex2)
                {
                    // Only the last error is kept, and it becomes the inner exception if no
                    // candidate file exists.
                    ex = ex2;
                }
            }
            throw new FileNotFoundException(bpespg.pyapmn(bpeuss.vskuhw("", 60387), bpeusp.vskuhm(338)), ex);
        }


        private bool FileExists(string path)
        {
            // Null or empty paths return false without touching the file system, so an unset
            // property makes its search step a no-op.
            if (!string.IsNullOrEmpty(path)
                && File.Exists(path))
            {
                return true;
            }
            return false;
        }
    }
}
