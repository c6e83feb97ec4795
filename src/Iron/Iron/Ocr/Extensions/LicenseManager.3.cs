/*
 * Keeps process-wide OCR license state: a validated license with its context, two lazily resolved
 * mode flags, and one shared usage tracker whose rates, report interval and tag are exposed as
 * properties. ValidateLicense has to succeed first, because both modes are resolved from License.
 * While License is null, the resolvers return null, nothing is cached, and the getters report
 * false. Once licensed mode is on, RecordCall forwards calls to the tracker.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using EvtaLiaware;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseManager
    {
		/// <summary>
		/// Created once in the static constructor and shared by the rate, interval and tag
		/// properties, RecordCall and the licensed-mode setter.
		/// </summary>
		private static readonly ngymlc usageTracker;

		private static bool? licensedModeFlag;

		private static bool? diagnosticModeFlag;

		private static ngymlr license;

		private static ngymas licenseContext;

		public static bool LicensedMode
		{
			get
			{
				bool? flag = licensedModeFlag;
				bool hasValue = flag.HasValue;
				bool flag2 = hasValue;
				if (!flag2)
				{
					// A null result (no license yet) is not cached, so the next read tries again;
					// a resolved true or false stays until the setter overrides it.
					licensedModeFlag = ResolveLicensedMode();
				}
				flag = licensedModeFlag;
				hasValue = flag.HasValue;
				bool flag3 = hasValue;
				if (flag3)
				{
					return licensedModeFlag.Value;
				}
				return false;
			}
			set
			{
				// The setter leaves the mode unchanged when there is no license, or when the
				// license's kvxavj is true.
				bool flag = License == null;
				if (flag)
				{
					Logger.Log("It looks like your trying to enable licensed mode, the license is null", ConsoleColor.Yellow);
				}
				else
				{
					bool flag2 = License != null;
					bool flag3 = flag2;
					if (flag3)
					{
						bool isDevelopmentLicense = License.kvxavj;
						bool flag4 = isDevelopmentLicense;
						if (flag4)
						{
							Logger.Log("It looks like your trying to enable licensed mode, the license is a development license", ConsoleColor.Yellow);
							return;
						}
					}
					// Turning the mode on starts the tracker with the license's kvxaup and the
					// stored context; turning it off calls tyilwh.
					licensedModeFlag = new bool?(value);
					bool flag5 = value;
					if (flag5)
					{
						Logger.Log("Ocr Licensed mode enabled", ConsoleColor.Yellow);
						usageTracker.tyilwg(License?.kvxaup, LicenseContext);
					}
					else
					{
						Logger.Log("Ocr Licensed mode disabled", ConsoleColor.Yellow);
						usageTracker.tyilwh();
					}
				}
			}
		}

		public static bool DiagnosticMode
		{
			get
			{
				bool? flag = diagnosticModeFlag;
				bool hasValue = flag.HasValue;
				bool flag2 = hasValue;
				if (!flag2)
				{
					diagnosticModeFlag = ResolveDiagnosticMode();
				}
				flag = diagnosticModeFlag;
				hasValue = flag.HasValue;
				bool flag3 = hasValue;
				if (flag3)
				{
					return diagnosticModeFlag.Value;
				}
				return false;
			}
			set
			{
				// Unlike the licensed-mode setter, this applies without any license check.
				diagnosticModeFlag = new bool?(value);
				bool value2 = diagnosticModeFlag.Value;
				bool flag = value2;
				if (flag)
				{
					Logger.Log("Diagnostic OCR license mode enabled.", ConsoleColor.Yellow);
				}
				else
				{
					Logger.Log("Diagnostic OCR license mode disabled.", ConsoleColor.Yellow);
				}
			}
		}

		public static ngymlr License
		{
			get
			{
				return license;
			}
			private set
			{
				license = value;
			}
		}

		public static ngymas LicenseContext
		{
			get
			{
				return licenseContext;
			}
			private set
			{
				licenseContext = value;
			}
		}

		public static decimal PrimaryRate
		{
			get
			{
				return usageTracker.raekun;
			}
			set
			{
				usageTracker.raekun = value;
			}
		}

		public static decimal SecondaryRate
		{
			get
			{
				return usageTracker.raekuo;
			}
			set
			{
				usageTracker.raekuo = value;
			}
		}

		public static TimeSpan ReportInterval
		{
			get
			{
				return usageTracker.raekum;
			}
			set
			{
				usageTracker.raekum = value;
			}
		}

		public static string ReportTag
		{
			set
			{
				usageTracker.raekup = value;
			}
		}

		public static void RecordCall(MethodBase method, params object[] args)
		{
			// If Ocr is unlicensed, skip.
			if (LicensedMode)
			{
				// A null method is ignored rather than passed to the tracker.
				if (method == null)
				{
					return;
				}

				usageTracker.tyilwi(method, args);
			}
		}

		public static void ValidateLicense(string licenseKey, ngymas context)
		{
			// Validate and set License object.
			if (License == null)
			{
				Logger.Log("Validating Key", ConsoleColor.Yellow);
				try
				{
					License = ngymlr.ddvbic(licenseKey, context);
				}
				catch (LicensingException ex)
				{
					Logger.Log("License needs to be checked, reason: " + ex.Message, ConsoleColor.Yellow);
					return;
				}
				LicenseContext = context;
				// Reading LicensedMode here resolves the flag from the new license and starts
				// tracking with the raw key.
				if (LicensedMode)
				{
					usageTracker.tyilwg(licenseKey, context);
				}
				if (DiagnosticMode)
				{
					ngymld.lubhij(licenseKey, context);
				}
			}
		}

		private static bool? ResolveDiagnosticMode()
		{
			// Without a debugger this returns false, which is cached, so attaching a debugger
			// later has no effect unless the setter is used.
			if (Debugger.IsAttached)
			{
				ngymlr b = License;
				bool flag = b == null;
				if (flag)
				{
					return null;
				}
				return new bool?(b.kvxavh);
			}
			else
			{
				return new bool?(false);
			}
		}

		private static bool? ResolveLicensedMode()
		{
			ngymlr b = License;
			bool flag = b == null;
			if (flag)
			{
				return null;
			}
			return new bool?(b.kvxavi);
		}

		static LicenseManager()
		{
			usageTracker = new ngymlc();
			diagnosticModeFlag = null;
			licensedModeFlag = null;
		}
	}
}
