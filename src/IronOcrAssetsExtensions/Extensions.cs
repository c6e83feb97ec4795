using System;
using System.Diagnostics;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Provides extensions over base Reporting class such as adding an UnhandledExceptionHandler
    /// </summary>
    internal static class ExtensionsRemote
    {
        private static Action<UnhandledExceptionReportArgs> _unhandledExceptionHandler;
        private static Action<ApplicationExitArgs> _exitHandler;

        /// <summary>
        /// Hooks unhandled exceptions and sets the action run before each one is reported
        /// </summary>
        public static Reporting UnhandledException(this Reporting reporting, Action<UnhandledExceptionReportArgs> payload = null)
        {
            lock (reporting)
            {
                // Register unhandled exception
                UnhandledExceptionRegisterRemote();
                // Assign custom action
                _unhandledExceptionHandler = payload;
            }
            return reporting;
        }

        public static bool AddException(this Reporting reporting, Exception exception)
        {
            var args = new UnhandledExceptionReportArgs();
            var handler = _unhandledExceptionHandler;
            handler?.Invoke(args);
            var data = new ReportData(exception, args);
            return reporting.AddData(data);
        }

        private static void UnhandledExceptionRegisterRemote()
        {
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionInvokeRemote;
        }

        /// <summary>
        /// Gets executed if something's going horribly wrong
        /// </summary>
        private static void UnhandledExceptionInvokeRemote(object sender, UnhandledExceptionEventArgs args)
        {
            // Check if we have been passed args
            if (args == null)
            {
                return;
            }

            var reporting = Reporting.Current;
            if (reporting == null)
            {
                return;
            }
            if (!(args.ExceptionObject is Exception ex))
            {
                return;
            }

            reporting.AddException(ex);
        }

        /// <summary>
        /// Hooks the process exit and sets the action run before it is reported
        /// </summary>
        public static Reporting ProcessExit(this Reporting reporting, Action<ApplicationExitArgs> payload = null)
        {
            lock (reporting)
            {
                // Assign custom action
                _exitHandler = payload;

                if (Resources.Providers.Get(typeof(IExitHandler)) == null)
                {
                    Resources.Providers.Add(typeof(IExitHandler), new ExitHandler());
                    ProcessExitAssignRemote();
                }
            }

            return reporting;
        }

        /// <summary>
        /// Reports the application exit
        /// </summary>
        public static bool AnalyticApplicationExit(this Reporting reporting)
        {
            var args = new ApplicationExitArgs();
            var handler = _exitHandler;
            handler?.Invoke(args);

            var data = new ExitReportData(args);
            return reporting.AddData(data);
        }

        private static void ProcessExitAssignRemote()
        {
            AppDomain.CurrentDomain.ProcessExit += ProcessExitEventInvokeRemote;
        }

        /// <summary>
        /// Gets executed when the process exits
        /// </summary>
        private static void ProcessExitEventInvokeRemote(object sender, EventArgs args)
        {
            var reporting = Reporting.Current;
            if (reporting == null)
            {
                return;
            }

            reporting.AnalyticApplicationExit();
        }
    }

    /// <summary>
    /// Adds operating system, process and debugger information to the report.
    /// </summary>
    internal sealed class ProcExit : ProviderBase
    {
        private ReportingOptions _options;

        public ProcExit(ReportNode node, ReportingOptions options) : base(node)
        {
            _options = options;
        }

        public override void Info()
        {
            var system = Resources.Providers.Get(typeof(OperatingSystemInfo)) as OperatingSystemInfo;
            if (system != null)
            {
                Node.AddString("OperatingSystem", system.Description);
                Node.AddString(Resources.Str, system.Version);
            }
            Node.AddObject("Arhitecture", Environment.Is64BitProcess);
            var process = Process.GetCurrentProcess();
            Node.AddObject(Resources.Str2, NodeSerializer.ToNode(process, _options.ProcessDetails));
            Node.AddObject(Resources.Str3, Debugger.IsAttached);
        }
    }

    /// <summary>
    /// Event arguments holding a snapshot and a cancel flag.
    /// </summary>
    internal sealed class CancelableEventArgs : EventArgs
    {
        private readonly SnapshotInformation _snapshot;
        private bool _cancel;

        /// <summary>Gets the snapshot.</summary>
        public SnapshotInformation Snapshot => _snapshot;

        public bool Cancel
        {
            get => _cancel;
            set => _cancel = value;
        }

        public CancelableEventArgs(SnapshotInformation snapshot)
        {
            _snapshot = snapshot;
        }
    }
}
