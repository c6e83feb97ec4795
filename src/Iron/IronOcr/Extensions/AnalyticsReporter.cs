/*
 * Every Track method first checks ShouldSend and then forwards to AnalyticsClient with a
 * StringResources string, the caller's immediate flag and the executing assembly. ShouldSend
 * passes only when the installation's analytics flag is on and there is either no license key or a
 * key that LicenseValidator treats as a trial. SetIdentity skips that check and always forwards
 * the identity.
 */
using System;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class AnalyticsReporter
    {
        /// <summary>
        /// A non-trial license key turns off all tracking even when the analytics flag is on.
        /// </summary>
        private static bool ShouldSend()
        {
            if (!Installation.SendAnonymousAnalyiticsAndCrashData)
            {
                return false;
            }

            return Installation.LicenseKey == null || LicenseValidator.IsTrialKey(Installation.LicenseKey);
        }

        /// <summary>
        /// The identity must be assigned before Identify is called, since Identify is called with
        /// no arguments.
        /// </summary>
        internal static void SetIdentity(string identity)
        {
            AnalyticsClient.Identity = identity;
            AnalyticsClient.Identify();
        }

        internal static void TrackUsage(bool immediate = true)
        {
            if (!ShouldSend())
            {
                return;
            }

            AnalyticsClient.TrackEvent(StringResources.Get("", 60727), StringResources.Get("", 58303), immediate, Assembly.GetExecutingAssembly());
        }

        internal static void TrackEvent(string eventName, bool immediate = true)
        {
            if (!ShouldSend())
            {
                return;
            }

            AnalyticsClient.TrackEvent(StringResources.Get("", 57620), eventName, immediate, Assembly.GetExecutingAssembly());
        }

        internal static void TrackPageView(bool immediate = true)
        {
            if (!ShouldSend())
            {
                return;
            }

            AnalyticsClient.TrackPageView(StringResources.Get("", 59270), immediate, Assembly.GetExecutingAssembly());
        }

        internal static void TrackException(Exception exception, bool immediate = true)
        {
            if (!ShouldSend())
            {
                return;
            }

            // The two TrackException overloads differ only in the resource string and the message;
            // this one passes null.
            AnalyticsClient.TrackException(StringResources.Get("", 58373), exception, null, immediate, 1, Assembly.GetExecutingAssembly());
        }

        internal static void TrackException(Exception exception, string message, bool immediate = true)
        {
            if (!ShouldSend())
            {
                return;
            }

            AnalyticsClient.TrackException(StringResources.Get("", 61671), exception, message, immediate, 1, Assembly.GetExecutingAssembly());
        }
    }
}
