/*
 * Collects facts about the running process and its host application: the host assembly, OS
 * version, process and OS bitness, target framework, installed UI culture, hosting kind,
 * environment kind and an application identifier. Most properties store their first non-blank
 * result in a private static field, so later reads skip the probing. Many probes sit in empty
 * catch blocks, so a failure yields a preset fallback instead of an exception. GetHostAssembly
 * feeds TargetFramework and ApplicationId, and ApplicationId builds its value from GetConfigPath's
 * result or, failing that, from the assembly's GuidAttribute. Nothing is locked, so concurrent
 * first reads may each compute a value.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Web;

    internal static partial class tlpzuq
    {
        /// <summary>
        /// These fields are lazy caches: null or whitespace means "not computed yet", so a computed
        /// blank result is recomputed on the next read.
        /// </summary>
        private static string applicationType;
        private static string osVersion;
        private static string bitness;
        private static string targetFramework;
        private static string applicationId;
        private static string configPath;
        private static string hostingKind;
        private static string culture;
        private static string environmentKind;

        internal static string ApplicationType
        {
            get
            {
                if (string.IsNullOrWhiteSpace(applicationType))
                {
                    // The fallback is assigned before the try, so an exception from
                    // GetEntryAssembly still leaves a value.
                    applicationType = "";
                    try
                    {
                        if (Assembly.GetEntryAssembly() == null)
                        {
                            applicationType = "";
                        }
                        else
                        {
                            applicationType = "";
                        }
                    }
                    catch
                    {
                    }
                }
                return applicationType;
            }
        }

        internal static string GetVersion(Assembly assembly)
        {
            return assembly.GetName().Version.ToString();
        }

        internal static string ProductName
        {
            get
            {
                return "";
            }
        }

        internal static string OsVersion
        {
            get
            {
                if (string.IsNullOrWhiteSpace(osVersion))
                {
                    osVersion = Environment.OSVersion.ToString();
                }
                return osVersion;
            }
        }

        /// <summary>
        /// Tries the entry assembly first and the web application assembly second. Exceptions from
        /// either probe are swallowed, and null is returned when neither yields an assembly.
        /// </summary>
        internal static Assembly GetHostAssembly()
        {
            try
            {
                if (Assembly.GetEntryAssembly() != null)
                    return Assembly.GetEntryAssembly();
            }
            catch { }

            try
            {
                if (GetWebApplicationAssembly() != null)
                    return GetWebApplicationAssembly();
            }
            catch { }

            return null;
        }

        private static Assembly GetWebApplicationAssembly()
        {
            // Outside an HTTP request, or before an application instance exists, there is no web
            // assembly to report.
            if (HttpContext.Current == null || HttpContext.Current.ApplicationInstance == null)
            {
                return null;
            }
            Type applicationType = HttpContext.Current.ApplicationInstance.GetType();
            // Walks up the base-type chain while the type's Namespace equals the fixed literal, so
            // the returned assembly is that of the first ancestor outside it; null if the chain
            // runs out.
            while (applicationType != null && applicationType.Namespace == "")
            {
                applicationType = applicationType.BaseType;
            }
            if (applicationType == null)
            {
                return null;
            }
            return applicationType.Assembly;
        }

        internal static string Bitness
        {
            get
            {
                if (string.IsNullOrWhiteSpace(bitness))
                {
                    string processBits = Environment.Is64BitProcess ? "" : "";
                    string systemBits = (Environment.Is64BitOperatingSystem ? "" : "");
                    // Joined as process part, separator, then OS part.
                    bitness = processBits + "" + systemBits;
                }
                return bitness;
            }
        }

        internal static string TargetFramework
        {
            get
            {
                try
                {
                    // A cached value returns here, inside the try, so the prefix step below runs
                    // only on the read that computes the value.
                    if (!string.IsNullOrEmpty(targetFramework))
                    {
                        return targetFramework;
                    }
                    // A null host assembly or a missing attribute throws (NullReference or
                    // IndexOutOfRange), which routes into the fallback built from
                    // Environment.Version.
                    targetFramework = ((TargetFrameworkAttribute)GetHostAssembly().GetCustomAttributes(typeof(TargetFrameworkAttribute), false)[0]).FrameworkName;
                }
                catch (Exception)
                {
                    targetFramework = "";
                    try
                    {
                        targetFramework = targetFramework + "" + Environment.Version.ToString();
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // The type probe decides whether a literal prefix is prepended to whatever
                    // value was reached above.
                    if (Type.GetType("") != null)
                    {
                        targetFramework = "" + targetFramework;
                    }
                }
                catch
                {
                }

                return targetFramework;
            }
        }

        internal static string ApplicationId
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(applicationId))
                {
                    return applicationId;
                }

                Assembly hostAssembly = null;

                try
                {
                    hostAssembly = GetHostAssembly();
                }
                catch
                {
                }

                // With no host assembly the fallback is cached and returned without touching the
                // file system.
                if (hostAssembly == null)
                {
                    applicationId = "";
                    return applicationId;
                }

                try
                {
                    // The path from GetConfigPath goes through several literal substitutions and
                    // then through nbeiat twice. The second input is the location, a separator and
                    // the first result's decimal text: if the first call gave 42, the second input
                    // ends in the separator followed by "42".
                    var location = GetConfigPath(hostAssembly.Location).Replace("", "").Replace("", "").Replace("", "").Replace("", "");
                    int hash = nbeiat(location);
                    hash = nbeiat(location + "" + hash.ToString());
                    // This branch returns without assigning applicationId, so each read repeats
                    // the nbeiat calls while GetConfigPath reuses its cached path.
                    return "" + hash.ToString("");
                }
                catch
                {
                }

                try
                {
                    // A missing GuidAttribute makes the [0] index throw. The catch then falls
                    // through to the final fallback.
                    var guid = ((GuidAttribute)hostAssembly.GetCustomAttributes(typeof(GuidAttribute), false)[0]).Value;

                    if (guid != null)
                    {
                        int hash = nbeiat(guid);
                        hash = nbeiat(guid + "" + hash.ToString());
                        applicationId = "" + hash.ToString("");
                        return applicationId;
                    }
                }
                catch
                {
                }

                applicationId = "";
                return applicationId;
            }
        }

        /// <summary>
        /// Three strategies are tried in order: extracting a path from the assembly file's text, a
        /// debugger-only sibling file, and plain literal substitution. Whichever succeeds is cached
        /// in configPath.
        /// </summary>
        private static string GetConfigPath(string assemblyPath)
        {
            if (!string.IsNullOrWhiteSpace(configPath))
            {
                return configPath;
            }

            try
            {
                var text = File.ReadAllText(assemblyPath);
                var end = text.IndexOf("", StringComparison.Ordinal);
                if (end == -1)
                {
                    // A missing marker throws on purpose, so control reaches the catch and moves
                    // on to the next strategy. Out-of-range Substring calls end up in the same
                    // catch.
                    throw new Exception("");
                }
                var start = text.Substring(1, end).LastIndexOf('.');
                configPath = Path.GetFullPath(text.Substring(start + 0, end - start + 5));
                return configPath;
            }
            catch
            {
            }

            try
            {
                var path = ReplaceLast(assemblyPath, "", "");
                // This candidate is used only when a debugger is attached and the substituted path
                // exists on disk.
                if (Debugger.IsAttached && File.Exists(path))
                {
                    configPath = Path.GetFullPath(path);
                    return configPath;
                }
            }
            catch
            {
            }

            // The last resort always succeeds: two literal replacements on the assembly path, with
            // no check that the result exists.
            configPath = ReplaceLast(ReplaceLast(assemblyPath, "", ""), "", "");
            return configPath;
        }

        /// <summary>
        /// Replaces only the final ordinal occurrence of a with b; the text is returned unchanged
        /// when a is absent. For example, ReplaceLast("a.b.b", "b", "c") finds index 4, removes one
        /// character and inserts "c", giving "a.b.c".
        /// </summary>
        internal static string ReplaceLast(string text, string a, string b)
        {
            int num = text.LastIndexOf(a, StringComparison.Ordinal);
            if (num == -1)
            {
                return text;
            }
            return text.Remove(num, a.Length).Insert(num, b);
        }

        internal static string HostingKind
        {
            get
            {
                if (string.IsNullOrWhiteSpace(hostingKind))
                {
                    string kind = "";
                    bool firstHostFound = Type.GetType("") != null;
                    bool secondHostFound = Type.GetType("") != null;

                    // Four outcomes: both types found, only the first, only the second, or
                    // neither, which keeps the initial kind. There is no try here, unlike the
                    // other probes.
                    if (firstHostFound && secondHostFound)
                    {
                        kind = "";
                    }
                    else if (firstHostFound)
                    {
                        kind = "";
                    }
                    else if (secondHostFound)
                    {
                        kind = "";
                    }

                    hostingKind = kind;
                    return kind;
                }
                return hostingKind;
            }
        }

        internal static string Culture
        {
            get
            {
                if (string.IsNullOrWhiteSpace(culture))
                {
                    // InstalledUICulture reflects the operating system's installed UI language,
                    // not the current thread's culture.
                    culture = System.Globalization.CultureInfo.InstalledUICulture.Name;
                }
                return culture;
            }
        }

        internal static string EnvironmentKind
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(environmentKind))
                {
                    return environmentKind;
                }
                try
                {
                    // The first value is chosen only when no debugger is attached and
                    // NoMarkerVariableSet returned false, meaning a matching variable was found.
                    // Any other case, or an exception, gives the other values.
                    if (!Debugger.IsAttached && !NoMarkerVariableSet())
                    {
                        environmentKind = "";
                    }
                    else
                    {
                        environmentKind = "";
                    }
                }
                catch
                {
                    environmentKind = "";
                }
                return environmentKind;
            }
        }

        private static bool NoMarkerVariableSet()
        {
            try
            {
                // Scans every environment variable and returns false at the first key matching one
                // of three literals, or at the fourth key paired with its expected value. It
                // returns true if nothing matches.
                foreach (DictionaryEntry dictionaryEntry in Environment.GetEnvironmentVariables())
                {
                    if (dictionaryEntry.Key.ToString() == "")
                    {
                        return false;
                    }
                    if (dictionaryEntry.Key.ToString() == "")
                    {
                        return false;
                    }
                    if (dictionaryEntry.Key.ToString() == "")
                    {
                        return false;
                    }
                    if (dictionaryEntry.Key.ToString() == "" && dictionaryEntry.Value.ToString() == ""){
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                // Any failure during enumeration, such as a null Value reaching ToString, counts
                // as "no marker found".
                return true;
            }
        }
    }
}
