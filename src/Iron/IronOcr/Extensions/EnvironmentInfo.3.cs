/*
 * Gathers facts about the running process (host kind, OS version, bitness, target framework,
 * runtime flavor, UI culture, run mode) and derives a hashed application identifier. Each property
 * computes its value once into a private static field and returns that field on later calls.
 * ApplicationId and TargetFramework both start from GetHostAssembly, which tries the entry
 * assembly and then the web application's assembly. ApplicationId hashes either a project path
 * from ResolveProjectPath or the assembly's GuidAttribute with ComputeHash. Almost every probe
 * swallows exceptions and falls back to a fixed value, so a failed check changes the result rather
 * than throwing.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Web;

namespace IronOcr.Extensions
{

	internal static class EnvironmentInfo
	{
		/// <summary>
		/// Cache fields: a null, empty or whitespace value means "not computed yet", so a computed
		/// value that is blank is recomputed on every read.
		/// </summary>
		private static string hostType = "";
		private static string osVersion = "";
		private static string architecture = "";
		private static string targetFramework;
		private static string applicationId;
		private static string projectPath = null;
		private static string runtimeFlavor;
		private static string uiCulture = "";
		private static string runMode = "";

		internal static string HostType
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(EnvironmentInfo.hostType))
				{
					return EnvironmentInfo.hostType;
				}
				// The default is stored before the probe, so it remains the result if
				// GetEntryAssembly throws.
				EnvironmentInfo.hostType = bpeuss.vskuhw("", 61756);
				try
				{
					if (Assembly.GetEntryAssembly() == null)
					{
						EnvironmentInfo.hostType = bpeuss.vskuhw("", 58328);
					}
					else
					{
						EnvironmentInfo.hostType = bpeuss.vskuhw("", 59782);
					}
				}
				catch
				{
				}
				return EnvironmentInfo.hostType;
			}
		}

		internal static string GetAssemblyVersion(Assembly assembly)
		{
			return assembly.GetName().Version.ToString();
		}

		internal static string Product
		{
			get
			{
				// Not cached; the value is produced on every read.
				return bpeuss.vskuhw("", 60940);
			}
		}

		internal static string OsVersion
		{
			get
			{
				string result;
				if (!string.IsNullOrWhiteSpace(EnvironmentInfo.osVersion))
				{
					result = EnvironmentInfo.osVersion;
				}
				else
				{
					EnvironmentInfo.osVersion = Environment.OSVersion.ToString();
					result = EnvironmentInfo.osVersion;
				}
				return result;
			}
		}

		/// <summary>
		/// Returns the entry assembly if there is one, otherwise the assembly behind the current
		/// web application, otherwise null; exceptions from either probe are swallowed.
		/// </summary>
		internal static Assembly GetHostAssembly()
		{
			try
			{
				if (Assembly.GetEntryAssembly() != null)
				{
					return Assembly.GetEntryAssembly();
				}
			}
			catch
			{
			}
			try
			{
				if (EnvironmentInfo.GetWebApplicationAssembly() != null)
				{
					return EnvironmentInfo.GetWebApplicationAssembly();
				}
			}
			catch
			{
			}
			return null;
		}

		private static Assembly GetWebApplicationAssembly()
		{
			if (HttpContext.Current == null)
			{
				return null;
			}
			if (HttpContext.Current.ApplicationInstance == null)
			{
				return null;
			}
			// Walks up the base types while the namespace equals the value from bpeuss.vskuhw, so
			// the first ancestor outside it supplies the assembly; if the chain runs out, null is
			// returned.
			Type type = HttpContext.Current.ApplicationInstance.GetType();
			while (type != null && type.Namespace == bpeuss.vskuhw("", 62432))
			{
				type = type.BaseType;
			}
			if (type == null)
			{
				return null;
			}
			return type.Assembly;
		}

		/// <summary>
		/// Two accumulators start from the same seed, and each step shifts, adds and XORs one
		/// character into each. The first takes value[index] and the second a character further on,
		/// and the loop can stop after updating only the first. The sum is combined at the end,
		/// with integer overflow wrapping in an unchecked context. A null value throws on
		/// value.Length.
		/// </summary>
		internal static int ComputeHash(string value)
		{
			int first = bpeusp.vskuhm(2353);
			int second = first;
			int index = bpeusp.vskuhm(2);
			while (index < value.Length)
			{
				first = ((first << bpeusp.vskuhm(6)) + first) ^ value[index];
				if (index == value.Length - bpeusp.vskuhm(0))
				{
					break;
				}
				second = ((second << bpeusp.vskuhm(6)) + second) ^ value[index + bpeusp.vskuhm(0)];
				index += bpeusp.vskuhm(3);
			}
			return first + second * bpeusp.vskuhm(14);
		}

		internal static string Architecture
		{
			get
			{
				string result;
				if (!string.IsNullOrWhiteSpace(EnvironmentInfo.architecture))
				{
					result = EnvironmentInfo.architecture;
				}
				else
				{
					// Process bitness and OS bitness each choose one of two values, and the two
					// are joined with a separator.
					string str = (Environment.Is64BitProcess ? bpeuss.vskuhw("", 58556) : bpeuss.vskuhw("", 58816));
					string str1 = (Environment.Is64BitOperatingSystem ? bpeuss.vskuhw("", 58556) : bpeuss.vskuhw("", 58816));
					EnvironmentInfo.architecture = string.Concat(str, bpeuss.vskuhw("", 58031), str1);
					result = EnvironmentInfo.architecture;
				}
				return result;
			}
		}

		internal static string TargetFramework
		{
			get
			{
				try
				{
					// A cached value returns here, before the prefix step below, so the prefix is
					// added only once.
					if (!string.IsNullOrEmpty(EnvironmentInfo.targetFramework))
					{
						return EnvironmentInfo.targetFramework;
					}
					// If GetHostAssembly returns null or the attribute array is empty, the
					// exception lands in the catch, which falls back to a fixed value plus
					// Environment.Version.
					object[] customAttributes = EnvironmentInfo.GetHostAssembly().GetCustomAttributes(typeof(TargetFrameworkAttribute), bpeusp.vskuhm(0) != 0);
					EnvironmentInfo.targetFramework = ((TargetFrameworkAttribute)customAttributes[bpeusp.vskuhm(2)]).FrameworkName;
				}
				catch
				{
					EnvironmentInfo.targetFramework = bpeuss.vskuhw("", 59174);
					try
					{
						EnvironmentInfo.targetFramework = string.Concat(EnvironmentInfo.targetFramework, bpeuss.vskuhw("", 61412), Environment.Version.ToString());
					}
					catch
					{
					}
				}
				try
				{
					// The prefix is added only if the named type resolves in the current runtime.
					if (Type.GetType(bpeuss.vskuhw("", 62050)) != null)
					{
						EnvironmentInfo.targetFramework = string.Concat(bpeuss.vskuhw("", 61297), EnvironmentInfo.targetFramework);
					}
				}
				catch
				{
				}
				return EnvironmentInfo.targetFramework;
			}
		}

		internal static string ApplicationId
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(EnvironmentInfo.applicationId))
				{
					return EnvironmentInfo.applicationId;
				}
				Assembly assembly = null;
				try
				{
					assembly = EnvironmentInfo.GetHostAssembly();
				}
				catch
				{
				}
				// With no host assembly, a fixed identifier is cached and returned.
				if (assembly == null)
				{
					EnvironmentInfo.applicationId = bpeuss.vskuhw("", 59742);
					return EnvironmentInfo.applicationId;
				}
				try
				{
					// The project path goes through four Replace calls to normalise it before
					// hashing, so the same project gives the same hash.
					string path = EnvironmentInfo.ResolveProjectPath(assembly.Location).Replace(bpeuss.vskuhw("", 58795), bpeuss.vskuhw("", 62708)).Replace(bpeuss.vskuhw("", 59382), bpeuss.vskuhw("", 59966)).Replace(bpeuss.vskuhw("", 60519), bpeuss.vskuhw("", 62708)).Replace(bpeuss.vskuhw("", 62262), bpeuss.vskuhw("", 59966));
					string prefix = bpeuss.vskuhw("", 60075);
					string separator = bpeuss.vskuhw("", 60045);
					int hash = EnvironmentInfo.ComputeHash(path);
					// Hashes twice: first the path, then the path joined by the separator to the
					// first hash's decimal text, and the result is formatted after the prefix.
					// This result is returned without being stored in applicationId.
					hash = EnvironmentInfo.ComputeHash(string.Concat(path, separator, hash.ToString()));
					return string.Concat(prefix, hash.ToString(bpeuss.vskuhw("", 61260)));
				}
				catch
				{
				}
				try
				{
					// Fallback when path resolution or hashing throws: the assembly's
					// GuidAttribute is hashed the same way under a different prefix. A missing
					// attribute gives an empty array, and the indexing error is caught.
					object[] customAttributes = assembly.GetCustomAttributes(typeof(GuidAttribute), bpeusp.vskuhm(0) != 0);
					string value = ((GuidAttribute)customAttributes[bpeusp.vskuhm(2)]).Value;
					if (value != null)
					{
						string prefix = bpeuss.vskuhw("", 63323);
						string separator = bpeuss.vskuhw("", 60045);
						int hash = EnvironmentInfo.ComputeHash(value);
						hash = EnvironmentInfo.ComputeHash(string.Concat(value, separator, hash.ToString()));
						EnvironmentInfo.applicationId = string.Concat(prefix, hash.ToString(bpeuss.vskuhw("", 61260)));
						return EnvironmentInfo.applicationId;
					}
				}
				catch
				{
				}
				EnvironmentInfo.applicationId = bpeuss.vskuhw("", 59742);
				return EnvironmentInfo.applicationId;
			}
		}

		/// <summary>
		/// Cached after the first success, so later calls return the first path whatever
		/// assemblyPath they pass.
		/// </summary>
		private static string ResolveProjectPath(string assemblyPath)
		{
			if (!string.IsNullOrWhiteSpace(EnvironmentInfo.projectPath))
			{
				return EnvironmentInfo.projectPath;
			}
			try
			{
				// Reads the assembly file as text and looks for a marker; if it is absent, the
				// throw sends control to the next strategy.
				string content = File.ReadAllText(assemblyPath);
				int end = content.IndexOf(bpeuss.vskuhw("", 58340), (StringComparison)bpeusp.vskuhm(4));
				if (end == -1)
				{
					throw new Exception(bpeuss.vskuhw("", 62314));
				}
				// Takes the text before the marker and finds the last occurrence of the delimiter
				// character, so the extracted span runs from after that delimiter through the
				// marker.
				int start = content.Substring(bpeusp.vskuhm(2), end).LastIndexOf((char)bpeusp.vskuhm(2));
				EnvironmentInfo.projectPath = Path.GetFullPath(content.Substring(start + bpeusp.vskuhm(0), end - start + bpeusp.vskuhm(4)));
				return EnvironmentInfo.projectPath;
			}
			catch
			{
			}
			try
			{
				string candidate = EnvironmentInfo.ReplaceLast(assemblyPath, bpeuss.vskuhw("", 60840), bpeuss.vskuhw("", 58340));
				// This candidate is used only while a debugger is attached and the file exists.
				if (Debugger.IsAttached && File.Exists(candidate))
				{
					EnvironmentInfo.projectPath = Path.GetFullPath(candidate);
					return EnvironmentInfo.projectPath;
				}
			}
			catch
			{
			}
			// Last resort: two ReplaceLast rewrites of assemblyPath, cached without checking that
			// the result exists.
			EnvironmentInfo.projectPath = EnvironmentInfo.ReplaceLast(EnvironmentInfo.ReplaceLast(assemblyPath, bpeuss.vskuhw("", 60840), bpeuss.vskuhw("", 58340)), bpeuss.vskuhw("", 62120), bpeuss.vskuhw("", 58340));
			return EnvironmentInfo.projectPath;
		}

		/// <summary>
		/// Replaces only the final occurrence, so ReplaceLast("a/b/a", "a", "x") gives "a/b/x";
		/// text without oldValue comes back unchanged.
		/// </summary>
		internal static string ReplaceLast(string text, string oldValue, string newValue)
		{
			int index = text.LastIndexOf(oldValue, (StringComparison)bpeusp.vskuhm(4));
			if (index == -1)
			{
				return text;
			}
			return text.Remove(index, oldValue.Length).Insert(index, newValue);
		}

		internal static string RuntimeFlavor
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(EnvironmentInfo.runtimeFlavor))
				{
					return EnvironmentInfo.runtimeFlavor;
				}
				string str = bpeuss.vskuhw("", 62544);
				bool firstTypeExists = Type.GetType(bpeuss.vskuhw("", 57720)) != null;
				bool secondTypeExists = Type.GetType(bpeuss.vskuhw("", 58728)) != null;
				// The two type probes give four outcomes: both, first only, second only, or
				// neither, which keeps the default.
				if (firstTypeExists & secondTypeExists)
				{
					str = bpeuss.vskuhw("", 58317);
				}
				else if (firstTypeExists)
				{
					str = bpeuss.vskuhw("", 57584);
				}
				else if (secondTypeExists)
				{
					str = bpeuss.vskuhw("", 58924);
				}
				EnvironmentInfo.runtimeFlavor = str;
				return str;
			}
		}

		internal static string UiCulture
		{
			get
			{
				string result;
				if (!string.IsNullOrWhiteSpace(EnvironmentInfo.uiCulture))
				{
					result = EnvironmentInfo.uiCulture;
				}
				else
				{
					EnvironmentInfo.uiCulture = CultureInfo.InstalledUICulture.Name;
					result = EnvironmentInfo.uiCulture;
				}
				return result;
			}
		}

		internal static string RunMode
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(EnvironmentInfo.runMode))
				{
					return EnvironmentInfo.runMode;
				}
				try
				{
					// One value when no debugger is attached and no marker variable is found,
					// another otherwise; if either check throws, a third value is cached.
					if (!Debugger.IsAttached && !EnvironmentInfo.HasMarkerEnvironmentVariable())
					{
						EnvironmentInfo.runMode = bpeuss.vskuhw("", 59014);
					}
					else
					{
						EnvironmentInfo.runMode = bpeuss.vskuhw("", 61495);
					}
				}
				catch
				{
					EnvironmentInfo.runMode = bpeuss.vskuhw("", 63570);
				}
				return EnvironmentInfo.runMode;
			}
		}

		private static bool HasMarkerEnvironmentVariable()
		{
			try
			{
				// Returns the match result on the first of three keys found, or on the fourth key
				// only when its value also matches. It returns the no-match result when none is
				// found or enumeration throws.
				foreach (DictionaryEntry entry in Environment.GetEnvironmentVariables())
				{
					string key = entry.Key.ToString();
					if (key == bpeuss.vskuhw("", 63218))
					{
						return bpeusp.vskuhm(0) != 0;
					}
					if (key == bpeuss.vskuhw("", 57485))
					{
						return bpeusp.vskuhm(0) != 0;
					}
					if (key == bpeuss.vskuhw("", 58562))
					{
						return bpeusp.vskuhm(0) != 0;
					}
					if (key == bpeuss.vskuhw("", 58945) && entry.Value.ToString() == bpeuss.vskuhw("", 61878))
					{
						return bpeusp.vskuhm(0) != 0;
					}
				}
				return bpeusp.vskuhm(2) != 0;
			}
			catch
			{
				return bpeusp.vskuhm(2) != 0;
			}
		}
	}
}
