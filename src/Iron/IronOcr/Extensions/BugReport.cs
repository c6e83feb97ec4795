/*
 * Filters anonymous diagnostic and crash reports through one check and passes the allowed ones to
 * IronOcrInstallation's async senders, each tagged with a fixed event title and the executing
 * assembly. Every Report and ReportNewShow overload calls ShouldIReportCrashAndDiagnosticMessages
 * first and returns silently when it yields false. ReportLicenseKey skips that check.
 */
using System;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class BugReport
    {
        /// <summary>
        /// Yields true only when the analytics setting is on and a license key is set that
        /// IsValidIronOcrLicenseKey rejects; a null key or a valid key both yield false.
        /// </summary>
        private static bool ShouldIReportCrashAndDiagnosticMessages()
        {
            if (!Installation.SendAnonymousAnalyiticsAndCrashData)
            {
                return false;
            }

            if (Installation.LicenseKey == null || (Installation.LicenseKey.IsValidIronOcrLicenseKey()))
            {
                return false;
            }
            return true;
        }

        internal static void ReportLicenseKey(string s)
        {
            // Runs without the reporting check, so the key is stored and the send is started
            // whatever the analytics setting is.
            IronOcrInstallation.CurrentLicenseKey = s;
            IronOcrInstallation.SendLicenseKeyToBugReportServiceAsync();
        }
        internal static void ReportNewShow(bool reportToConsoleOnly = true)
        {
            if (!ShouldIReportCrashAndDiagnosticMessages())
                return;

            IronOcrInstallation.ReportNewShowAsync("Showed Installation Manager", "New User Installed", reportToConsoleOnly, Assembly.GetExecutingAssembly());
        }
        internal static void ReportNewShow(string s, bool reportToConsoleOnly = true)
        {
            if (!ShouldIReportCrashAndDiagnosticMessages())
                return;

            IronOcrInstallation.ReportNewShowAsync("Showed Tesseract targeting library", s, reportToConsoleOnly, Assembly.GetExecutingAssembly());
        }
        internal static void Report(bool reportToConsoleOnly = true)
        {
            if (!ShouldIReportCrashAndDiagnosticMessages())
                return;

            IronOcrInstallation.SendHighLevelDiagAsync("Created New Object", reportToConsoleOnly, Assembly.GetExecutingAssembly());
        }
        internal static void Report(Exception ex, bool reportToConsoleOnly = true)
        {
            if (!ShouldIReportCrashAndDiagnosticMessages())
                return;

            // Passes null in the extra-message slot; the overload below puts its string there and
            // uses a different title.
            IronOcrInstallation.ReportExceptionAsync("Exception Thrown", ex, null, reportToConsoleOnly, 1, Assembly.GetExecutingAssembly());
        }
        internal static void Report(Exception ex, string s, bool reportToConsoleOnly = true)
        {
            if (!ShouldIReportCrashAndDiagnosticMessages())
                return;

            IronOcrInstallation.ReportExceptionAsync("General Exception Thrown", ex, s, reportToConsoleOnly, 1, Assembly.GetExecutingAssembly());
        }

    }
}
