using System;
using System.Reflection;

namespace IronOcr.Assets.Extensions
{
	internal static class LicenseEvents
	{
		private static bool IsTelemetryEnabled()
		{
			if (!Licensing.TelemetryEnabled)
			{
				return false;
			}
			if (Licensing.LicenseKey != null)
			{
				if (tlqaag.lijdlz(Licensing.LicenseKey))
				{
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Registers an Organization Secret Key from a local file location.
		/// </summary>
		/// <param name="path"></param>
		internal static void RegisterKeyFile(string path)
		{
			tlpzup.nqnkoy = path;
			tlpzup.bnkdqt();
		}

		/// <summary>
		/// Logs an event.
		/// </summary>
		internal static void LogEvent(bool flag = true)
		{
			if (IsTelemetryEnabled())
			{
				tlpzup.bnkdqt(tlqbmy.cxgscu("", 60226), tlqbmy.cxgscu("", 58317), flag, Assembly.GetExecutingAssembly());
			}
		}

		/// <summary>
		/// Logs an event string.
		/// </summary>
		/// <param name="message"></param>
		internal static void LogEvent(string message, bool flag = true)
		{
			if (IsTelemetryEnabled())
			{
				tlpzup.bnkdqt(tlqbmy.cxgscu("", 58192), message, flag, Assembly.GetExecutingAssembly());
			}
		}

		/// <summary>
		/// Logs an event string.
		/// </summary>
		internal static void LogUsage(bool flag = true)
		{
			if (IsTelemetryEnabled())
			{
				tlpzup.bnkdqt(tlqbmy.cxgscu("", 60548), flag, Assembly.GetExecutingAssembly());
			}
		}

		/// <summary>
		/// Logs an event.
		/// </summary>
		/// <param name="exception"></param>
		/// <param name="flag"></param>
		internal static void LogException(Exception exception, bool flag = true)
		{
			if (IsTelemetryEnabled())
			{
				tlpzup.bnkdqt(tlqbmy.cxgscu("", 59976), exception, (string)null, flag, 1, Assembly.GetExecutingAssembly());
			}
		}

		/// <summary>
		/// Logs an error and extra event message.
		/// </summary>
		/// <param name="exception"></param>
		/// <param name="message"></param>
		/// <param name="flag"></param>
		internal static void LogException(Exception exception, string message, bool flag = true)
		{
			if (IsTelemetryEnabled())
			{
				tlpzup.bnkdqt(tlqbmy.cxgscu("", 63452), exception, message, flag, 1, Assembly.GetExecutingAssembly());
			}
		}
	}
}
