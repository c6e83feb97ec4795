/*
 * Finds or extracts the native OCR components once per process and records where they live.
 * Prepare uses double-checked locking on the type, so PrepareCore runs until one call succeeds.
 * PrepareCore tries each candidate directory in turn. When the components folder is absent, it
 * exports three packages from Debugging.assembly, then checks the language data, sets the
 * spellchecker and log paths, reports diagnostics and initializes ComponentLoader. If every
 * candidate fails with a non-product exception, a product exception is reported, logged and
 * thrown.
 */
using IronOcr;
using IronOcr.Exceptions;
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace IronOcr.Extensions
{
	internal class NativeComponentInstaller
	{

		/// <summary>
		/// Stays null until PrepareCore reaches its success path, so a call that throws leaves
		/// later calls free to retry.
		/// </summary>
		internal static string InstalledPath;

		internal static bool IsPrepared
		{
			get
			{
				return InstalledPath != null;
			}
		}

		public static void Prepare()
		{
			// The unlocked check skips the lock once prepared, and the check inside the lock stops
			// a thread that was waiting from preparing a second time.
			if (!IsPrepared)
			{
				Type typeFromHandle = typeof(NativeComponentInstaller);
				bool lockTaken = false;
				try
				{
					Monitor.Enter(typeFromHandle, ref lockTaken);
					if (!IsPrepared)
					{
						PrepareCore();
					}
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(typeFromHandle);
					}
				}
			}
		}

		private static void PrepareCore()
		{
			bool flag = false;

			Assembly installationAssembly = null;

			string[] searchPaths;
			// A custom path is the only candidate. Otherwise the configured path, an IronOcrSDK
			// subfolder of the base directory and the base directory itself are tried in that
			// order.
			if (Installation.HasCustomInstallationPath)
			{
				searchPaths = new string[1]
				{
					Installation.InstallationPath
				};
			}
			else
			{
				searchPaths = new string[3]
				{
					Installation.InstallationPath,
					Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IronOcrSDK"),
					AppDomain.CurrentDomain.BaseDirectory
				};
			}

			foreach (string item in searchPaths)
			{
				try
				{
					string fullPath = Path.GetFullPath(item);
					Directory.CreateDirectory(fullPath);
					// True when IronOcrComponents is missing, which triggers the exports and the
					// missing-components report below.
					flag = !Directory.Exists(Path.Combine(fullPath, "IronOcrComponents"));
					if (flag)
					{
						installationAssembly = Debugging.assembly;
						AssemblyManager.ExportNuGetPackage("IronOcr.Languages.Ocr", installationAssembly, fullPath);
						AssemblyManager.ExportNuGetPackage("IronOcr.Slim", installationAssembly, fullPath);
						AssemblyManager.ExportNuGetPackage("IronOcr.Internal", installationAssembly, fullPath);
					}
					// Without a custom path, the candidate being tried becomes the installation
					// path before LanguagePackManager checks it.
					if (!Installation.HasCustomInstallationPath)
					{
						Installation.InstallationPath = item;
					}
					if (!LanguagePackManager.IsInstalled())
					{
						Logger.Log("IronOCR language data could not be found.");
						IronOcrLicensingException licenseError = new IronOcrLicensingException("Error preparing IronOCR DLL components.\r\nLanguage Data DLL(s) failed to install.");
						InstallationDiagnostics.Report(licenseError, "Language data validation failed.", true);
						throw licenseError;
					}
					InstalledPath = Installation.InstallationPath;
					AutoSpellchecker.SpellCheckerPath = Path.GetFullPath(InstalledPath);
					// Failing to create the Log folder is ignored and leaves LogFilePath
					// unchanged.
					try
					{
						string text = Path.Combine(InstalledPath, "Log");
						Directory.CreateDirectory(text);
						Installation.LogFilePath = text;
					}
					catch
					{
					}
					if (flag)
					{
						InstallationDiagnostics.ReportComponentsValidated(false);
						InstallationDiagnostics.ReportComponentsMissing(true);
					}
					else
					{
						InstallationDiagnostics.ReportComponentsValidated(true);
					}
					ComponentLoader.Initialize();
					return;
				}
				catch (Exception ex)
				{
					// A product exception ends the search at once, and any other error moves on to
					// the next candidate.
					if (!(ex is IronOcrProductException))
					{
						continue;
					}
					throw ex;
				}
			}
			IronOcrProductException ex2 = new IronOcrProductException("Cannot load native IronOCR component for Microsoft (R) Visual C++ 2013.  \r\nThe file vcomp100.dll may not exist in native IronOcrComponents.zip.");
			InstallationDiagnostics.Report(ex2, true);
			Logger.Log(ex2);
			throw ex2;
		}
	}
}
