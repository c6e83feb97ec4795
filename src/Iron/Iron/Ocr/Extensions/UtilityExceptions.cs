using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Base exception class for utility-related errors
    /// </summary>
    internal class LicenseModeException : System.Exception
    {
        /// <summary>
        /// Base for NotSupportedException, DownloadException and ConfigurationException, so
        /// catching this type catches all three. SDKNotInitializedException and
        /// InstallationException derive from System.Exception directly and are not caught by it.
        /// </summary>
        public LicenseModeException() { }
        public LicenseModeException(string message) : base(message) { }
        public LicenseModeException(string message, System.Exception innerException) : base(message, innerException) { }
    }
    
    /// <summary>
    /// Utility not found exception
    /// </summary>
    internal class NotSupportedException : LicenseModeException
    {
        /// <summary>
        /// This type shares its simple name with System.NotSupportedException. Inside this
        /// namespace the bare name resolves to this class, so catch blocks written here do not
        /// catch the framework type.
        /// </summary>
        public NotSupportedException(string engine)
            : base($"OCR engine '{engine}' is not available. Please ensure the corresponding OCR package is installed.")
        { }

        public NotSupportedException(string message, System.Exception innerException)
            : base(message, innerException) { }
    }
    
    /// <summary>
    /// Utility execution exception
    /// </summary>
    internal class SDKNotInitializedException : System.Exception
    {
        public SDKNotInitializedException() { }
        public SDKNotInitializedException(string message) : base(message) { }
        public SDKNotInitializedException(string message, System.Exception innerException) : base(message, innerException) { }
    }
    
    /// <summary>
    /// Utility download exception
    /// </summary>
    internal class DownloadException : LicenseModeException
    {
        public DownloadException(string message) : base(message) { }
        public DownloadException(string message, System.Exception innerException) : base(message, innerException) { }
    }
    
    
    /// <summary>
    /// Configuration exception
    /// </summary>
    internal class ConfigurationException : LicenseModeException
    {
        public ConfigurationException(string message) : base(message) { }
        public ConfigurationException(string message, System.Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Installation exception
    /// </summary>
    internal class InstallationException : System.Exception
    {
        public InstallationException() { }
        public InstallationException(string message) : base(message) { }
        public InstallationException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
