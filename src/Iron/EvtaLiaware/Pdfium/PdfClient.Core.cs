using System;
using System.Runtime.ExceptionServices;
using EvtaLiaware.Deployment;
using Logger = EvtaLiaware.Logger;
using Iron.Ocr.Extensions;

namespace EvtaLiaware.Pdfium
{
    internal partial class PdfClient : IDisposable, IPdfClient
    {
        /// <summary>
        /// Singleton instance
        /// </summary>
        public static PdfClient Instance => _instance?.Value;
        private static bool _initialized = false;
        /// <summary>
        /// The lazy singleton deploys the native binaries once, then builds the client without
        /// deploying again.
        /// </summary>
        private static readonly Lazy<PdfClient> _instance = new Lazy<PdfClient>(Create);
        private readonly bool _disposed;
        private static StringDelegate _eventLog = null;
        private readonly DateFormatter _dateFormatter = new DateFormatter();

        internal static PdfClient Create()
        {
            DeploymentEngine.Deploy<PdfiumDeployment>(PdfiumDeployment.DeploymentDirectory, false);
            return new PdfClient(false);
        }

        /// <summary>
        /// Creates additional one if needed to enable multi thread support
        /// </summary>
        public PdfClient()
        {
            PdfiumClientInit(true);
        }

        /// <summary>
        ///  Only to be used through Creation method
        /// </summary>
        protected PdfClient(bool deployPdfium)
        {
            PdfiumClientInit(deployPdfium);
        }

        // we need this method to do multiple Client objects for multithread support

        [HandleProcessCorruptedStateExceptions]
        protected virtual void PdfiumClientInit(bool deployPdfium)
        {
            // Initialisation is guarded by a shared lock, so concurrent constructors initialise
            // the engine at most once.
            lock (PdfEngineState.SyncRoot)
            {
                if (_initialized)
                {
                    // already initialized no need
                    return;
                }

                if (deployPdfium)
                {
                    DeploymentEngine.Deploy<PdfiumDeployment>(PdfiumDeployment.DeploymentDirectory, false);
                }

                // The delegate is kept in a static field so it stays alive while the native engine
                // holds its callback.
                _eventLog = new StringDelegate(OnLog);
                PdfiumInterop.SetLogEvent(_eventLog);

                // make sure to create ONLY ONCE
                if (PdfEngineState.JobResultCollection == IntPtr.Zero)
                {
                    // The job result collection is shared engine state, created only if it is
                    // still zero.
                    PdfiumInterop.CreateJobResultCollection(out PdfEngineState.JobResultCollection);
                }

                // Will return true if engine init is successful.
                bool engine_is_initialized = PdfiumInterop.InitializePdfEngine(PdfEngineState.JobResultCollection, Logger.LoggingMode == Logger.LoggingModes.None ? "" : Logger.LogFilePath) != 0;
                if (!engine_is_initialized)
                {
                    RetrieveNativeErrorAndThrow("Error while initializing Pdfium");
                }

                // The flag is set only after a successful start, so a failed start is retried on
                // the next construction.
                _initialized = true;

                Logger.Log("Successfully initialized local pdf client", System.ConsoleColor.DarkYellow);
            }
        }

        ~PdfClient()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (_disposed) return;
        }
    }
}
