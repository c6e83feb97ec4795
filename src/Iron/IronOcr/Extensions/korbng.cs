namespace IronOcr.Extensions
{
    using System;
    using IronOcr.Logging;

    /// <summary>
    /// All exception behavior code should be placed in this class.
    /// </summary>
    internal static class iodcnw
    {
        /// <summary>
        /// Hook that is raised whenever an exception occur.
        /// </summary>
        private static Action<iodcoo> exceptionSink;

        /// <summary>
        /// Hook that is raised whenever a non-recoverable exception occur.
        /// </summary>
        private static Action<iodcox> recoverySink;

        /// <summary>
        /// Configures the exception handling behavior of the library.
        /// </summary>
        /// <param name="sink">(optional) Custom exception handler.</param>
        /// <returns>An instance of <see cref="iodcnu"/>.</returns>
        public static iodcnu ocnbng(this iodcnu library, Action<iodcoo> sink = null)
        {
            lock (library)
            {
                exceptionSink = sink;

                RegisterUnhandledExceptionHandler();
            }

            return library;
        }

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="library">The library.</param>
        /// <param name="exception">The exception.</param>
        /// <returns><c>true</c> if exception is handled; otherwise <c>false</c>.</returns>
        public static bool ocnbnh(this iodcnu library, Exception exception)
        {
            var sinkArgs = new iodcoo();
            var sink = exceptionSink;
            if (sink != null)
            {
                sink(sinkArgs);
            }

            var context = new iodcok(exception, sinkArgs);
            return library.wbjwry(context);
        }

        /// <summary>
        /// Initializes the diagnostic services to automatically report any unhandled exception.
        /// </summary>
        private static void RegisterUnhandledExceptionHandler()
        {
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        /// <summary>
        /// Handles the UnhandledException event of the <see cref="AppDomain.CurrentDomain">System.AppDomain.CurrentDomain</see> class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.UnhandledExceptionEventArgs">UnhandledExceptionEventArgs</see> instance containing the event data.</param>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            if (args != null)
            {
                var library = iodcnu.lxfmrr;
                if (library != null)
                {
                    var exception = args.ExceptionObject as Exception;
                    if (exception != null)
                    {
                        library.ocnbnh(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Configures the recoverable handling behavior of the library.
        /// </summary>
        /// <param name="library">An instance of <see cref="iodcnu"/>.</param>
        /// <param name="sink">(optional) Custom sink method that is called once the exception is successfully recovered.</param>
        /// <returns>An instance of <see cref="iodcnu"/>.</returns>
        public static iodcnu ocnbnk(this iodcnu library, Action<iodcox> sink = null)
        {
            lock (library)
            {
                recoverySink = sink;

                RegisterProcessExitHandler();
            }

            return library;
        }

        /// <summary>
        /// Recovers from an non-recoverable exception.
        /// </summary>
        /// <param name="library">The library.</param>
        /// <returns><c>true</c> if recovery is successful; otherwise <c>false</c>.</returns>
        public static bool ocnbnl(this iodcnu library)
        {
            var sinkArgs = new iodcox();
            var sink = recoverySink;
            if (sink != null)
            {
                sink(sinkArgs);
            }

            var context = new iodcov(sinkArgs);
            return library.wbjwry(context);
        }

        /// <summary>
        /// Initializes the diagnostic services to automatically recover unhandled exception.
        /// </summary>
        private static void RegisterProcessExitHandler()
        {
            if (iodcnh.ugvlvc.xkpdtw(typeof(iodcop)) == null)
            {
                iodcnh.ugvlvc.fpydnn(typeof(iodcop), new iodcor());

                AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
            }
        }

        /// <summary>
        /// Handles the ProcessExit event of the <see cref="AppDomain.CurrentDomain">System.AppDomain.CurrentDomain</see> class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs">EventArgs</see> instance containing the event data.</param>
        private static void OnProcessExit(object sender, EventArgs args)
        {
            var library = iodcnu.lxfmrr;
            if (library != null)
            {
                library.ocnbnl();
            }
        }
    }

    /// <summary>
    /// Class iodcnx.
    /// </summary>
    internal sealed class iodcnx : EventArgs
    {
        /// <summary>
        /// The message
        /// </summary>
        private readonly iodcoy message;

        /// <summary>
        /// The cancel
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public iodcoy dnqpnb { get { return message; } }

        /// <summary>
        /// Gets or sets a value indicating whether the operation is cancelled.
        /// </summary>
        /// <value><c>true</c> if cancel; otherwise, <c>false</c>.</value>
        public bool Cancel { get { return cancel; } set { cancel = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="iodcnx"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public iodcnx(iodcoy message)
        {
            this.message = message;
        }
    }
}
