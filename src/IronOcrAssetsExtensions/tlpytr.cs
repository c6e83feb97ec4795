/*
 * Resolves a license for a type by first trying a key saved in the context and otherwise reading
 * key text from a license stream, then passing the key to tlpyyt to build the result.
 * FindLicenseStream looks in a fixed order: an embedded resource named after the type, the
 * manifest file, a file named by an environment variable, the AppDomain license file, then files
 * named after the assembly in several directories. The search settings are static and shared by
 * every instance, while Provider belongs to each instance. A key that yields a license is saved
 * back to the context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.ComponentModel.Design;
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlpytr : tlpysf
	{
		private tlpyuk provider;
		/// <summary>
		/// Extra directories to search; they are scanned before the assembly and module
		/// directories.
		/// </summary>
		private static string[] searchPath;
		private static string manifestLicenseFile;
		private static string processLicenseEnvironmentVariable;
		public static string[] SearchPath
		{
			get
			{
				return searchPath;
			}
			set
			{
				searchPath = value;
			}
		}
		public static string ManifestLicenseFile
		{
			get
			{
				return manifestLicenseFile;
			}
			set
			{
				manifestLicenseFile = value;
			}
		}
		public static string ProcessLicenseEnvironmentVariable
		{
			get
			{
				return processLicenseEnvironmentVariable;
			}
			set
			{
				processLicenseEnvironmentVariable = value;
			}
		}
		public tlpyuk Provider
		{
			get
			{
				return provider;
			}
			set
			{
				provider = value;
			}
		}
		public tlpytr()
		{

		}
		public tlpytr(tlpyuk provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61359), tlqbmv.cxgscu(306)));
			}
			this.provider = provider;
		}
		public override tlpyzc GetLicense(tlpyub context, System.Type type, object instance)
		{
			tlpyzc license = null;
			try
			{
				// The saved key is tried first; if it yields no license, the code falls back to
				// searching for a stream.
				string licenseKey = context.GetSavedLicenseKey(type);
				if (licenseKey != null)
				{
					license = CreateLicense(licenseKey, context, type, instance);
				}
				if (license == null)
				{
					// FindLicenseStream throws FileNotFoundException instead of returning null,
					// and the catch below wraps that in tlpysd.
					Stream manifestResourceStream = FindLicenseStream(context, type);
					using (manifestResourceStream)
					{
						licenseKey = new StreamReader(manifestResourceStream).ReadToEnd();
					}
					if (licenseKey != null)
					{
						license = CreateLicense(licenseKey, context, type, instance);
					}
				}
				if (license != null)
				{
					// Saves whichever key produced the license, saved or read, so later calls can
					// find it through GetSavedLicenseKey.
					context.SetSavedLicenseKey(type, licenseKey);
				}
			}
			catch (Exception ex)
			{
				// An existing tlpysd is rethrown unchanged so it is not wrapped twice; any other
				// exception keeps its message and becomes the inner exception.
				if (ex is tlpysd)
				{
					throw;
				}
				throw new tlpysd(type, instance, ex.Message, ex);
			}
			return license;
		}
		protected tlpyzc CreateLicense(string licenseKey, tlpyub context, System.Type type, object instance)
		{
			tlpyyt validator = tlpyyt.Create(licenseKey);
			// Provider is copied onto the validator only when it is set; otherwise the validator
			// keeps whatever value tlpyyt.Create gave it.
			if (this.Provider != null)
			{
				validator.Provider = this.Provider;
			}
			return validator.Create(licenseKey, context, type, instance);
		}
		private Stream FindLicenseStream(tlpyub context, System.Type type)
		{
			// The resource name is the type's full name plus ".licx"; if it matches, every
			// file-based source below is skipped.
			Stream result = type.Assembly.GetManifestResourceStream(type.FullName + ".licx");
			if (result != null)
			{
				return result;
			}
			string manifestFile = ManifestLicenseFile;
			if (IsValidFile(manifestFile))
			{
				return new FileStream(manifestFile, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			string variableName = ProcessLicenseEnvironmentVariable;
			if (!string.IsNullOrEmpty(variableName))
			{
				string environmentVariable = Environment.GetEnvironmentVariable(variableName);
				if (IsValidFile(environmentVariable))
				{
					return new FileStream(environmentVariable, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
			}
			AppDomainSetup setupInformation = AppDomain.CurrentDomain.SetupInformation;
			if (setupInformation != null && IsValidFile(setupInformation.LicenseFile))
			{
				return new FileStream(setupInformation.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			// Directory order decides which file wins: SearchPath entries, then the assembly's
			// directory from the designer's type resolution service, then the module's directory.
			List<string> directories = new List<string>();
			if (SearchPath != null)
			{
				directories.AddRange(SearchPath);
			}
			if (context != null)
			{
				ITypeResolutionService typeResolutionService = (ITypeResolutionService)context.GetService(typeof(ITypeResolutionService));
				if (typeResolutionService != null)
				{
					string assemblyPath = typeResolutionService.GetPathOfAssembly(type.Assembly.GetName());
					if (assemblyPath != null && assemblyPath.Length > 0)
					{
						directories.Add(Path.GetDirectoryName(assemblyPath));
					}
				}
			}
			string moduleName = type.Module.FullyQualifiedName;
			if (moduleName != null)
			{
				string moduleDirectory = Path.GetDirectoryName(moduleName);
				if (moduleDirectory != null && moduleDirectory.Length > 0)
				{
					directories.Add(moduleDirectory);
				}
			}
			// A failure in one directory is recorded and the search moves on; only the last error
			// is attached to the final exception.
			Exception lastError = null;
			string assemblyName = type.Assembly.GetName().Name;
			foreach (string directory in directories)
			{
				try
				{
					string path = null;
					bool found = false;
					// Each directory is tried twice: first with assemblyName plus ".licx", then
					// with assemblyName plus a second suffix.
					for (int attempt = 0; attempt < 2; attempt++)
					{
						path = Path.Combine(directory, assemblyName);
						if (attempt == 0)
						{
							path += ".licx";
						}
						else
						{
							path += tlpziq.toyflg(tlqbmy.cxgscu("", 58479), tlqbmv.cxgscu(308));
						}
						if (IsValidFile(path))
						{
							found = true;
							break;
						}
					}
					if (found)
					{
						result = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
						break;
					}
				}
				catch (Exception ex)
				{
					lastError = ex;
				}
			}
			// result is still null from the failed resource lookup, so reaching this point means
			// no source matched.
			if (result == null)
			{
				throw new FileNotFoundException("The license file was not found. (The General::EmbededLicense was not set by the run-time license provider, and the need for a run-time license was queried.)", lastError);
			}
			return result;
		}
		/// <summary>
		/// Null or empty paths count as missing, so unset settings are skipped without a
		/// file-system call.
		/// </summary>
		private bool IsValidFile(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			return File.Exists(path);
		}
	}
}
