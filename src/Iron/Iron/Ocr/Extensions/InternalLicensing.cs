/*
 * Checks license keys against in-memory caches and offline key verification, and holds the
 * process-wide license state that turns optional features on or off: stack-trace writing through a
 * hit tester, a debug notice and usage event tracking. CacheStorage normalizes each key the same
 * way before every dictionary lookup, so differently formatted copies of a key match. License
 * keeps the first successfully parsed key and its product, and each feature flag takes a lazily
 * computed default until it is set. SetLicenseKey should run before features that need a parsed
 * key can start, and Shutdown stops both the hit tester and the tracker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using EvtaLiaware.Licenses.Properties;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Key caches shared by the whole process; every lookup uses the upper-cased, trimmed,
    /// space-to-dash form of the key.
    /// </summary>
    internal static class CacheStorage
    {
        // Online caches
        public static Dictionary<string, int[]> OnlineLicenses { get;  set; } = new Dictionary<string, int[]>();

        // Local caches
        public static Dictionary<string, string> LocalLicenses { get; set; } = new Dictionary<string, string>();

        // Demo caches
        private static  Dictionary<string, bool> DemoLicenses { get; set; } = new Dictionary<string, bool>();

        public static bool isValidIronOcrLicenseKey(LicenseOcrLocation product, out string Message)
        {
            // Delegates with the default value of the override enum, so both overloads produce the
            // same kinds of messages.
            return isValidIronOcrLicenseKey(product, default(VERSION_OVERRIDE_LICENSE_TYPE_ON_ONLINE_FAILURE), out Message);
        }

        public static bool isValidIronOcrLicenseKey(LicenseOcrLocation product, VERSION_OVERRIDE_LICENSE_TYPE_ON_ONLINE_FAILURE versionAllowOverride, out string Message)
        {
            // Normalization example: " ab c " becomes "AB C" after upper-casing and trimming, then
            // "AB-C".
            var Key = product.LicenseKey.ToUpperInvariant().Trim().Replace(" ", "-");
            // The online cache is checked first, so a key missing from both caches reports "no
            // registration" rather than "invalid".
            if (!OnlineLicenses.ContainsKey(Key))
            {
                EvtaLiaware.Logger.Log(Resources.licenseNoKeyFound, ConsoleColor.Red);
                var message = Resources.licenseNoRegistration + Key + Resources.licenseNoRegistrationTail;
                Message = LicenseChecker.CreateMessage(product, versionAllowOverride, message, null);
                return false;
            }
            else if (!LocalLicenses.ContainsKey(Key))
            {
                var message = Resources.licenseKeyinvalid;
                Message = LicenseChecker.CreateMessage(product,  versionAllowOverride, message, null);
                EvtaLiaware.Logger.Log(Message, ConsoleColor.Red);
                return false;
            }
            else
            {
                //Valid license found
                Message = null;
                return true;
            }
        }
        public static bool isValidIronOcrLicenseKey(string licenseKey, LicenseOcrLocation product, VERSION_OVERRIDE_LICENSE_TYPE_ON_ONLINE_FAILURE versionAllowOverride, out string Message)
        {
            Message = null;
            // A demo key flagged true skips offline verification entirely.
            if (IsDemoKeyValid(product)) return true;

            // Offline keys
            OfflineKeys keys = new OfflineKeys(licenseKey, product);
            // All three checks (MAC, data and expiry) must pass; any single failure rejects the
            // key.
            if (!keys.tryVerifyMac || !keys.tryVerifyData || !keys.tryVerifyExpiry)
            {
                var message = Resources.licenseKeyinvalid + product.LicenseKey + Resources.licenseKeyinvalidTail;
                Message = LicenseChecker.CreateMessage(product, versionAllowOverride, message, null);
                return false;
            }

            return true;
        }
        public static bool IsDemoKeyValid(LicenseOcrLocation product)
        {
            var Key = product.LicenseKey.ToUpperInvariant().Trim().Replace(" ", "-");
            // Keys that are absent and keys stored as false both count as not valid.
            if (DemoLicenses.ContainsKey(Key))
            {
                return DemoLicenses[Key];
            }
            return false;
        }
    }

    internal static partial class License
    {
        /// <summary>
        /// Created once per process and shared by the stack-trace property, the padding properties
        /// and Shutdown.
        /// </summary>
        private static readonly HitTester hitTester = new HitTester();
        /// <summary>
        /// Null whenever usage tracking is not running; it is created and cleared under Locker.
        /// </summary>
        private static UsageTracker usageTracker;
        private static readonly object Locker = new object();
        /// <summary>
        /// These three stay null until their default is first computed or they are explicitly set.
        /// </summary>
        private static bool? _context_stackTrace = null;
        private static bool? _isDebugMode = null;
        private static bool? _isEventCaptureEnabled = null;
        private static OfflineKeys _licenceFullStructure;
        private static LicenseOcrLocation _product;

        /// <summary>
        /// Whether Stack Trace has been enabled
        /// </summary>
        public static bool context_stackTrace
        {
            get
            {
                // The default is computed once and cached, so later changes to its inputs do not
                // affect it.
                if (!_context_stackTrace.HasValue) _context_stackTrace = GetDefaultSetting();
                return _context_stackTrace ?? false;
            }

            set
            {
                // The flag cannot change before a license key has been parsed and found valid;
                // such attempts are only logged.
                if (licenceFullStructure == null)
                {
                    EvtaLiaware.Logger.Log(Resources.licenseContextNoLicense, ConsoleColor.Red);
                    return;
                }
                if (!licenceFullStructure.isValid)
                {
                    EvtaLiaware.Logger.Log(Resources.licenseContextUnsupported, ConsoleColor.Red);
                    return;
                }
                _context_stackTrace = value;
                if (value)
                {
                    EvtaLiaware.Logger.Log(Resources.licenseContextActivated, ConsoleColor.Red);
                    hitTester.Activate(licenceFullStructure?.licenseKey, product);
                    return;
                }
                EvtaLiaware.Logger.Log(Resources.licenseContextDeactivated, ConsoleColor.Red);
                hitTester.Deactivate();
            }
        }

        public static bool isDebugMode
        {
            get
            {
                // GetDebugModeDefault can return null while a debugger is attached and no key has
                // been parsed; the getter then reports false but leaves the field null, so the
                // default is computed again on the next read, once a key may exist.
                if (!_isDebugMode.HasValue) _isDebugMode = GetDebugModeDefault();
                return _isDebugMode ?? false;
            }

            set
            {
                _isDebugMode = value;
                if (_isDebugMode.Value)
                {
                    EvtaLiaware.Logger.Log(Resources.licenseTrialDebug, ConsoleColor.Red);
                    return;
                }
                EvtaLiaware.Logger.Log(Resources.licenseDebugDisabled, ConsoleColor.Red);
            }
        }

        public static bool isEventCaptureEnabled
        {
            get
            {
                if (!_isEventCaptureEnabled.HasValue) _isEventCaptureEnabled = GetDefaultSetting();
                return _isEventCaptureEnabled ?? false;
            }

            set
            {
                _isEventCaptureEnabled = value;
                if (_isEventCaptureEnabled.Value)
                {
                    EvtaLiaware.Logger.Log(Resources.licenseEventCaptureEnabled, ConsoleColor.Red);
                    lock (Locker)
                    {
                        // Enabling capture before SetLicenseKey starts nothing here; SetLicenseKey
                        // starts the tracker later if the flag is still on.
                        if (usageTracker == null && licenceFullStructure != null && product != null)
                        {
                            usageTracker = new UsageTracker();
                            usageTracker.Start(licenceFullStructure?.licenseKey, product);
                        }
                    }
                    return;
                }
                EvtaLiaware.Logger.Log(Resources.licenseEventCaptureDisabled, ConsoleColor.Red);
                // Disabling stops and discards the tracker, so enabling again creates a new one.
                lock (Locker)
                {
                    if (usageTracker != null)
                    {
                        usageTracker.Stop();
                        usageTracker = null;
                    }
                }
            }
        }

        public static OfflineKeys licenceFullStructure
        {
            get => _licenceFullStructure;
            // Assigned only by SetLicenseKey after a successful parse.
            private set => _licenceFullStructure = value;
        }

        public static LicenseOcrLocation product
        {
            get => _product;
            private set => _product = value;
        }

        /// <summary>
        /// These forward to the shared hit tester, so changes take effect whether or not stack
        /// tracing is active.
        /// </summary>
        public static decimal line4PaddingHeight { get => hitTester.line4PaddingHeight; set => hitTester.line4PaddingHeight = value; }
        public static decimal line4PaddingWidth { get => hitTester.line4PaddingWidth; set => hitTester.line4PaddingWidth = value; }
        public static string invalidLicenseString { set => hitTester.line2String = value; }

        public static void writeStackTraceIfContext(MethodBase callingMethodBase, params object[] arguments)
        {
            // Does nothing unless stack tracing is enabled.
            if (!context_stackTrace || callingMethodBase is null) return;
            hitTester.Write(callingMethodBase, arguments);
        }
        public static void SetLicenseKey(string licenseKey, LicenseOcrLocation product)
        {
            // The first successful call wins; once a key has parsed, later calls return without
            // changes.
            if (licenceFullStructure != null) return;
            if (context_stackTrace || isDebugMode || isEventCaptureEnabled)
            {
                EvtaLiaware.Logger.Log(Resources.licenseApplyingKey, ConsoleColor.Red);
            }
            try
            {
                // On a parse failure both licenceFullStructure and product stay unset, so a later
                // call can try another key.
                licenceFullStructure = OfflineKeys.Parse(licenseKey, product);
            }
            catch (EvtaLiaware.Exceptions.LicensingException exp)
            {
                EvtaLiaware.Logger.Log(Resources.licenseTrialBadLicense + exp.Message, ConsoleColor.Red);
                return;
            }
            // The product is stored only after the key parses, which keeps the two fields
            // consistent.
            License.product = product;
            if (context_stackTrace)
                hitTester.Activate(licenseKey, product);
            if (isDebugMode)
                DebugLicenseNotice.Show(licenseKey, product);
            if (isEventCaptureEnabled)
                StartUsageTracking(product, licenseKey);
        }
        private static void StartUsageTracking(LicenseOcrLocation product, string licenseKey)
        {
            lock (Locker)
            {
                // The lock and this check stop a second tracker from starting if the event-capture
                // setter runs at the same moment.
                if (usageTracker != null) return;
                usageTracker = new UsageTracker();
                usageTracker.Start(licenseKey, product);
            }
        }

        public static void TrackOcrResult(LicenseOcrLocation product, int pageCount, string language, double duration)
        {
            if (!isEventCaptureEnabled) return;
            if (usageTracker == null) return;
            usageTracker.TrackOcrResult(product, pageCount, language, duration);
        }

        public static void TrackInput(LicenseOcrLocation product, bool success, int pageCount, long size)
        {
            if (!isEventCaptureEnabled) return;
            if (usageTracker == null) return;
            usageTracker.TrackInput(product, success, pageCount, size);
        }

        public static void TrackEvent(string eventName, Dictionary<string, object> properties)
        {
            if (!isEventCaptureEnabled) return;
            // The local copy means Shutdown nulling the field between the check and the call
            // cannot cause a null dereference.
            UsageTracker tracker = usageTracker;
            if (tracker == null)
            {
                return;
            }
            tracker.TrackEvent(eventName, properties);
        }

        public static void Shutdown()
        {
            // Disposes the tracker, whereas turning capture off only stops it; setting the flag
            // true afterwards can start a fresh tracker.
            hitTester.Deactivate();
            lock (Locker)
            {
                if (usageTracker != null)
                {
                    usageTracker.Dispose();
                    usageTracker = null;
                }
            }
        }

        private static bool? GetDebugModeDefault()
        {
            // Without an attached debugger, debug mode defaults to false no matter what the key
            // allows.
            if (Debugger.IsAttached)
            {
                OfflineKeys keys = licenceFullStructure;
                if (keys == null)
                {
                    return null;
                }
                return keys.isDebugLicense;
            }
            return false;
        }
    }
}
