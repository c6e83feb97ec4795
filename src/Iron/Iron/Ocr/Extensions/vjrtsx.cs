using System;
using System.Reflection;
using System.Text.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// data class to send text
    /// timestamp sent as utc
    /// </summary>
    internal class vjrtsx : vjrthw
    {
        /// <summary>
        /// Always reports this library's assembly, whatever the caller is.
        /// </summary>
        public Assembly wxnspi => typeof(vjrtsx).Assembly;
        /// <summary>
        /// Computed on every read, so two reads give different UTC times.
        /// </summary>
        public DateTime wxnspj => DateTime.UtcNow;

        private string parameters;
        private string assemblyVersion = VJRT_UNYSVW.vjrt_raw_102;
        private string productNamespace = VJRT_UNYSVW.vjrt_raw_157;
        private string assemblyName = VJRT_UNYSVW.vjrt_raw_88;
        private string code = VJRT_UNYSVW.vjrt_raw_205;
        /// <summary>
        /// Message, stack trace and file path have no setters and keep their constant values.
        /// </summary>
        private readonly string message = VJRT_UNYSVW.vjrt_raw_216;
        
        private readonly string lineStackTrace = VJRT_UNYSVW.vjrt_raw_54;
        private readonly string filePath = VJRT_UNYSVW.vjrt_raw_53;
        private string buildConfiguration = VJRT_UNYSVW.vjrt_raw_221;
        private string extraInfo;

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        public string wxnspk
        {
            get { return parameters; }
            set { parameters = value; }
        }
        public string wxnspt
        {
            get { return extraInfo; }
            set { extraInfo = value; }
        }

        /// <summary>
        /// Gets or sets the assembly version.
        /// </summary>
        /// <value>
        /// The assembly version.
        /// </value>
        public string wxnspl
        {
            get { return assemblyVersion; }
            set { assemblyVersion = value; }
        }

        /// <summary>
        /// Gets or sets the namespace (product, eg. Barcode, OCR, PDF etc)
        /// </summary>
        /// <value>
        /// The namespace.
        /// </value>
        public string wxnspm
        {
            get { return productNamespace; }
            set { productNamespace = value; }
        }

        /// <summary>
        /// Gets or sets the name of the assembly.
        /// </summary>
        /// <value>
        /// The name of the assembly.
        /// </value>
        public string wxnspn
        {
            get { return assemblyName; }
            set { assemblyName = value; }
        }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string wxnspo
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string wxnspp => message;

        /// <summary>
        /// Gets the line stack trace.
        /// </summary>
        /// <value>
        /// The line stack trace.
        /// </value>
        public string wxnspq => lineStackTrace;

        /// <summary>
        /// Gets the file path.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string wxnspr => filePath;

        /// <summary>
        /// Gets or sets the build configuration.
        /// </summary>
        /// <value>
        /// The build configuration.
        /// </value>
        public string wxnsps
        {
            get { return buildConfiguration; }
            set { buildConfiguration = value; }
        }

        /// <summary>
        /// Starting construcor for user passed params
        /// </summary>
        /// <param name="parameters">The params passed in.</param>
        public vjrtsx(string parameters)
        {
            // Only parameters come from the caller; extraInfo is set to a fixed constant. Every
            // other settable field keeps its default until assigned.
            wxnspk = parameters;
            wxnspt = VJRT_UNYSVW.vjrt_raw_36;
        }
    }
}
