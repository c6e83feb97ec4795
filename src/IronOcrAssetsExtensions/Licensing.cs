using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using IronOcr.Exceptions;

namespace IronOcr.Assets.Extensions
{
	/// <summary>
	/// Licence key verification and debug output settings.
	/// </summary>
	internal static class Licensing
	{
		[Flags]
		public enum ReportingFlags
		{
			None = 0,
			Console = 1,
			File = 2,
			All = 3,
		}

		public static bool TelemetryEnabled = false;

		private static string debugFolder = Path.Combine(Path.GetTempPath(), tlqbmy.cxgscu("", 62475));

		private static bool debugFolderSet = false;

		internal const string ProductName = "IronOcr";

		internal const string PublicKeyToken = "c2cbcea5ea3f6d8d";

		internal static readonly string KeyData = tlqbmy.cxgscu("", 60120) + Environment.NewLine + Environment.NewLine + tlqbmy.cxgscu("", 63732);

		private static bool licensed = false;

		private static int checkCounter = tlqbmv.cxgscu(69);

		private static string verifiedKey = null;

		private static string licenseKey = null;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool SimulateUnlicensed = false;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool SuppressLicenseErrorScreen = false;

		private static int failedAttempts = 0;

		private static readonly HashSet<string> reportedMessages = new HashSet<string>();

		private static string previousEvaluationKey = null;

		private static string evaluationKey = null;

		internal static ReportingFlags reportingMode = ReportingFlags.None;

		/// <summary>
		/// Determines whether the debug folder has been set.
		/// </summary>
		/// <returns><c>true</c> if the debug folder has been set; otherwise, <c>false</c>.</returns>
		internal static bool IsDebugFolderSet
		{
			get
			{
				return debugFolderSet;
			}
		}

		/// <summary>Gets or sets path of debugging output folder.</summary>
		/// <value>The debug folder.</value>
		public static string DebugFolder
		{
			get
			{
				return debugFolder;
			}
			set
			{
				if (tlpztv.uqtepg)
				{
					if (value != debugFolder)
					{
						IronOcrProductException ex = new IronOcrProductException(tlqbmy.cxgscu("", 58910));
						tlpzuf.gxgbqq(ex);
						throw ex;
					}
				}
				debugFolder = value;
				LicenseEvents.RegisterKeyFile(Path.Combine(debugFolder, tlqbmy.cxgscu("", 61893)));
				debugFolderSet = true;
			}
		}

		/// <summary>Gets the message shown for a licence key that could not be verified.</summary>
		internal static string InvalidKeyMessage
		{
			get
			{
				return string.Format(tlqbmy.cxgscu("", 62934), tlqbmy.cxgscu("", 59618), Assembly.GetExecutingAssembly().GetName().Version, Environment.NewLine, Environment.NewLine, Environment.NewLine, LicenseKey);
			}
		}

		/// <summary>
		/// Gets the licence key that was last verified.
		/// </summary>
		[DebuggerHidden]
		internal static string GetVerifiedKey()
		{
			return verifiedKey;
		}

		[DebuggerHidden]
		public static bool IsValidLicenseKey(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
			{
				return false;
			}
			if (key.Length < tlqbmv.cxgscu(86))
			{
				return false;
			}
			Thread.Sleep(Math.Max(tlqbmv.cxgscu(25), failedAttempts * 5));
			return VerifyKey(key);
		}

		/// <summary>Returns true if a licence key is set in code or in the application settings.</summary>
		/// <returns>System.Boolean.</returns>
		internal static bool HasConfiguredKey()
		{
			if (SimulateUnlicensed)
			{
				return false;
			}
			if (!string.IsNullOrWhiteSpace(LicenseKey))
			{
				return true;
			}
			string text = "";
			string text2 = tlqbmy.cxgscu("", 57668);
			if (string.IsNullOrWhiteSpace(text))
			{
				try
				{
					if (ConfigurationManager.AppSettings[text2] != null)
					{
						text = ConfigurationManager.AppSettings[text2];
					}
				}
				catch (Exception)
				{
				}
			}
			if (string.IsNullOrWhiteSpace(text))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true if a licence key was verified.
		/// </summary>
		/// <returns><c>true</c> if this instance is validly licensed; otherwise, <c>false</c>.</returns>
		internal static bool CheckLicense()
		{
			if (SimulateUnlicensed)
			{
				return false;
			}
			if (licensed)
			{
				if (checkCounter++ <= tlqbmv.cxgscu(43))
				{
					return true;
				}
				checkCounter = 0;
			}
			string text;
			if (!string.IsNullOrWhiteSpace(LicenseKey))
			{
				try
				{
					if (VerifyKey(LicenseKey))
					{
						licensed = true;
						verifiedKey = LicenseKey;
						return licensed;
					}
				}
				catch
				{
				}
			}
			text = "";
			string text2 = tlqbmy.cxgscu("", 60844);
			if (string.IsNullOrWhiteSpace(text))
			{
				try
				{
					if (ConfigurationManager.AppSettings[text2] != null)
					{
						text = ConfigurationManager.AppSettings[text2];
					}
				}
				catch (Exception)
				{
				}
			}
			if (string.IsNullOrWhiteSpace(text) || !VerifyKey(text))
			{
				return licensed;
			}
			licensed = true;
			verifiedKey = LicenseKey;
			return licensed;
		}

		/// <summary>Gets or sets the license key to enable this product.</summary>
		public static string LicenseKey
		{
			get
			{
				return licenseKey;
			}
			set
			{
				licenseKey = value;
			}
		}

		/// <summary>Determines whether the given licence key is valid.</summary>
		/// <param name="key">The key.</param>
		/// <returns><c>true</c> if the key is valid; otherwise, <c>false</c>.</returns>
		private static bool VerifyKey(string key)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(key))
				{
					return false;
				}
				bool flag = tlpzuw.gdjiiz(key, tlqbmy.cxgscu("", 58669).ToUpperInvariant(), Assembly.GetExecutingAssembly(), out string message);
				if (!flag)
				{
					if (string.IsNullOrEmpty(message))
					{
						message = InvalidKeyMessage;
					}
					failedAttempts += 1;
					Thread.Sleep(Math.Max(tlqbmv.cxgscu(25), failedAttempts * 5));
					ReportKeyResult(flag, message);
				}
				return flag;
			}
			catch (Exception ex)
			{
				EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(ex.Message);
				throw new Exception();
			}
		}

		/// <summary>
		/// Shows a message about a licence key once while a debugger is attached.
		/// </summary>
		/// <param name="valid">Whether the key was valid.</param>
		/// <param name="message">The message to show.</param>
		private static void ReportKeyResult(bool valid, string message)
		{
			try
			{
				if (message.Length < 3)
				{
					return;
				}
				if (!Debugger.IsAttached)
				{
					return;
				}
				if (reportedMessages.Contains(message))
				{
					return;
				}
				reportedMessages.Add(message);
				if (valid)
				{
					tlpzuf.gxgbqq(tlqbmy.cxgscu("", 58919) + message, ConsoleColor.DarkYellow);
				}
				else
				{
					tlpzuf.gxgbqq(tlqbmy.cxgscu("", 60618) + message, ConsoleColor.DarkRed);
				}
			}
			catch
			{
			}
		}

		/// <summary>Indicates if users should be shown an error screen about their license key.</summary>
		internal static bool EnableLicenseKeyErrorScreen
		{
			get
			{
				if (SuppressLicenseErrorScreen)
				{
					return false;
				}
				return tlqaag.lijdlz();
			}
		}

		/// <summary>Gets a value indicating whether this instance is licensed.</summary>
		/// <value><c>true</c> if this instance is licensed; otherwise, <c>false</c>.</value>
		internal static bool IsLicensed
		{
			get
			{
				return CheckLicense();
			}
		}

		/// <summary>Determines whether this instance is licensed.</summary>
		/// <returns><c>true</c> if this instance is licensed; otherwise, <c>false</c>.</returns>
		internal static bool HasValidLicense
		{
			get
			{
				return CheckLicense();
			}
		}

		/// <summary>Checks whether a valid licence key is in use.</summary>
		/// <returns><c>true</c> if this instance is valid license; otherwise, <c>false</c>.</returns>
		public static bool IsValidLicense
		{
			get
			{
				return CheckLicense();
			}
		}

		/// <summary>Gets or sets a license key that is placed on the UI for evaluation purposes.</summary>
		public static string EvaluationKey
		{
			get
			{
				return evaluationKey;
			}
			set
			{
				string text = value;
				evaluationKey = text;
				if (string.IsNullOrWhiteSpace(value))
				{
					tlqaal.iculqx();
					return;
				}
				previousEvaluationKey = evaluationKey;
				tlqaal.iculqx(tlqbmy.cxgscu("", 60994), evaluationKey);
			}
		}

		/// <summary>
		/// Releases the evaluation license used by this class.
		/// </summary>
		public static void ReleaseEvaluationKey()
		{
			string text = evaluationKey;
			if (text == null)
			{
				text = previousEvaluationKey;
			}
			if (text != null)
			{
				tlqaal.iculqx(evaluationKey);
			}
		}

		public static ReportingFlags ReportingMode
		{
			get
			{
				return reportingMode;
			}
		}
	}
}
