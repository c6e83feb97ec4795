/*
 * Holds the settings that drive an exception report. These are three permission flags, a message
 * list, the environment, process and assembly contexts, an optional encryption key, a channel and
 * an indentation switch. The report builder in SessionExceptionContext reads them when it collects
 * a report.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class ExceptionContext
    {
        public bool CanRetryRequest { get; set; }

        public bool CanCreateException { get; set; }

        public bool ShouldShowException { get; set; }

        public List<string> ExceptionMessages { get; set; }

        /// <summary>
        /// All three flags start true and the message list starts empty, so a new context allows
        /// retry, creation and display until a caller turns a flag off.
        /// </summary>
        public ExceptionContext()
        {
            CanRetryRequest = true;
            CanCreateException = true;
            ShouldShowException = true;
            ExceptionMessages = new System.Collections.Generic.List<string>();
        }
    }

    internal sealed class ExceptionContextSettings
    {
        public ExceptionContext ExceptionContext { get; set; }

        public EnvironmentContext EnvironmentContext { get; set; }

        public ProcessContext ProcessContext { get; set; }

        public AssemblyContext AssemblyContext { get; set; }

        public string EncryptionKey { get; set; }

        public ReportChannel Channel { get; set; }

        public bool Indented { get; set; }

        /// <summary>
        /// The nested contexts are created here, so a new settings object never hands out null for
        /// them. EncryptionKey stays null, which SessionExceptionContext treats as no encryption.
        /// </summary>
        public ExceptionContextSettings()
        {
            ExceptionContext = new ExceptionContext();
            EnvironmentContext = new EnvironmentContext();
            ProcessContext = new ProcessContext();
            AssemblyContext = new AssemblyContext();
        }
    }
}
