using IronOcr.Extensions.AsyncWinFormsHelper;
using System;
using System.Diagnostics;
using System.Reflection;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Provides the current application name, throwing no <see cref="Exception"/>s,
    /// and a persisted record of how often and since when the application has been started.
    /// </summary>
    internal sealed class AppInfo
    {
        /// <summary>
        /// The current application name, or a generic string if it couldn't be determined.
        /// </summary>
        public static string Name
        {
            get
            {
                // This is a static property that caches the application name for the lifetime of the process.
                if (_Name == null)
                {
                    try
                    {
                        _Name = AppInfo.FriendlyProcessName();
                    }
                    catch (Exception)
                    {
                        _Name = Strings.ExceptionAccessingAppInfoName;
                    }
                }
                return _Name;
            }
        }

        private static string _Name;

        private static readonly PersistentStore<ApplicationStartupTimestamp> _ApplicationStartupTimestamp;

        /// <summary>
        /// The number of times the application has been started, as recorded in the persisted store.
        /// </summary>
        public static int LaunchCount
        {
            get
            {
                return _ApplicationStartupTimestamp.Value.IncrementingCounter;
            }
        }

        /// <summary>
        /// The UTC time of the first recorded application start.
        /// </summary>
        public static DateTime FirstLaunch
        {
            get
            {
                return new DateTime(_ApplicationStartupTimestamp.Value.Timestamp);
            }
        }

        static AppInfo()
        {
            Guid StoreId = GuidUtility.Create(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            _ApplicationStartupTimestamp = new PersistentStore<ApplicationStartupTimestamp>(StoreId.ToString(Strings.StoreIdFormat));

            if (_ApplicationStartupTimestamp.TryLoad() == false) return;

            ApplicationStartupTimestamp StartupTimestamp = _ApplicationStartupTimestamp.Value;
            if (StartupTimestamp.Timestamp == 0)
            {
                StartupTimestamp.Timestamp = DateTime.UtcNow.Ticks;
            }
            StartupTimestamp.IncrementingCounter = StartupTimestamp.IncrementingCounter + 1;
            _ApplicationStartupTimestamp.Value = StartupTimestamp;
        }

        /// <summary>
        /// Used for privately retrieving an application friendly name.
        /// This won't always be the final artifact of a build, but will nonetheless identify the
        /// generator process usefully.
        /// </summary>
        private static string FriendlyProcessName()
        {
            string FriendlyName = null;
            try
            {
                Process CurrentProcess = System.Diagnostics.Process.GetCurrentProcess();
                if (CurrentProcess != null) FriendlyName = CurrentProcess.ProcessName;
            }
            catch (Exception)
            { }
            if (FriendlyName == null)
            {
                System.Reflection.Assembly EntryAssembly = System.Reflection.Assembly.GetExecutingAssembly();

                if (EntryAssembly != null)
                {
                    System.Reflection.AssemblyName EntryAssemblyName = new System.Reflection.AssemblyName(EntryAssembly.FullName);
                    FriendlyName = EntryAssemblyName.Name;
                }
            }
            if (FriendlyName == null) FriendlyName = AppDomain.CurrentDomain.FriendlyName;
            return FriendlyName;
        }

        private struct ApplicationStartupTimestamp
        {
            /// <summary>
            /// The UTC time of the first recorded start, in <see cref="DateTime.Ticks"/>.
            /// </summary>
            public long Timestamp
            {
                get { return dateStamp; }
                set { dateStamp = value; }
            }

            /// <summary>
            /// The number of recorded starts.
            /// </summary>
            public int IncrementingCounter
            {
                get { return incrementingCounter; }
                set { incrementingCounter = value; }
            }

            private long dateStamp;

            private int incrementingCounter;
        }
    }
}
