/*
 * Defines the exceptions that the OCR code throws. Most are internal subclasses of OcrException,
 * so callers can catch them as one group. BarcodeException, ImageException and PdfException derive
 * straight from Exception and fall outside that group. OcrCompatibilityException builds its
 * message from version fields and ignores the message it was constructed with, unless those fields
 * are all null.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// General OCR generated exception.
    /// </summary>
    class OcrException : Exception
    {
        /// <summary>
        /// General OCR generated exception.
        /// </summary>
        public OcrException()
        {
        }
        /// <summary>
        /// General OCR generated exception.
        /// </summary>
        public OcrException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// General OCR generated exception.
        /// </summary>
        public OcrException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Like the other OcrException subclasses below, it has no parameterless constructor, so every
    /// instance carries a message.
    /// </summary>
    class OcrLicenseException : OcrException
    {
        public OcrLicenseException(string message) : base(message)
        {

        }
        public OcrLicenseException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
    class OcrInputException : OcrException
    {
        public OcrInputException(string message) : base(message)
        {
        }
        public OcrInputException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    class OcrEngineException : OcrException
    {
        public OcrEngineException(string message) : base(message)
        {
        }
        public OcrEngineException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    class OcrNotImplementedException : OcrException
    {
        /// <summary>
        /// The given text is wrapped into a full sentence. For example, "X" becomes "Not
        /// implemented functionality for OCR Engine X. Please inform our support if you use it."
        /// The two-argument overload passes its message through unchanged.
        /// </summary>
        public OcrNotImplementedException(string message) : base("Not implemented functionality for OCR Engine " + message + ". Please inform our support if you use it.")
        {

        }
        public OcrNotImplementedException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }
    class OcrLanguageException : OcrException
    {
        public OcrLanguageException(string message) : base(message)
        {
        }
        public OcrLanguageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    class OcrOutputException : OcrException
    {
        public OcrOutputException(string message) : base(message)
        {
        }
        public OcrOutputException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// General OCR generated exception.
    /// </summary>
    class BarcodeException : Exception
    {
        /// <summary>
        /// General OCR generated exception.
        /// </summary>
        public BarcodeException()
        {
        }
        /// <summary>
        /// General OCR generated exception.
        /// </summary>
        public BarcodeException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// General OCR generated exception.
        /// </summary>
        public BarcodeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Derives from Exception rather than OcrException, so a catch on OcrException does not
    /// intercept it.
    /// </summary>
    class ImageException : Exception
    {
        public ImageException() : base()
        {
        }

        public ImageException(string message) : base(message)
        {
        }

        public ImageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Also outside the OcrException hierarchy, so it needs its own catch clause.
    /// </summary>
    class PdfException : Exception
    {
        public PdfException() : base()
        {
        }

        public PdfException(string message) : base(message)
        {
        }

        public PdfException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// OCR Specific exception.
    /// </summary>
    class OcrCompatibilityException : OcrException
    {
        /// <summary>
        /// These four fields are set only by the four-argument constructor. In the message-only
        /// constructors they stay null, and Message checks for that to decide which text to return.
        /// </summary>
        private readonly string _productName;
        private readonly Version _currentVersion;
        private readonly Version _requiredVersion;
        private readonly NativeCrashDiagnostics _diagnostics;

        /// <summary>
        /// OCR Specific exception.
        /// </summary>
        public OcrCompatibilityException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// OCR Specific exception.
        /// </summary>
        public OcrCompatibilityException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Implicitly calls the parameterless OcrException constructor, so base.Message holds only
        /// the default Exception text. If productName, currentVersion and requiredVersion are all
        /// passed as null, that default text is what Message returns.
        /// </summary>
        public OcrCompatibilityException(string productName, Version currentVersion, Version requiredVersion, NativeCrashDiagnostics diagnostics)
        {
            _productName = productName;
            _currentVersion = currentVersion;
            _requiredVersion = requiredVersion;
            _diagnostics = diagnostics;
        }

        /// <summary>
        /// The text is rebuilt from the fields on every read. When only a message was given, the
        /// fields are null, and the message passed to the base constructors is returned instead.
        /// </summary>
        public override string Message
        {
            get
            {
                // Only the three version fields are tested here. If at least one is set, the
                // formatted text is used. Any null among the others formats as an empty string,
                // and a null _diagnostics does not affect the choice.
                if (_productName == null && _currentVersion == null && _requiredVersion == null)
                    return base.Message;
                // The {0}, {1} and {2} placeholders take the product name and the installed and
                // required versions, formatted with Version.ToString.
                string summary = string.Format("{0} {1} is installed in your NuGet cache, but it must be upgraded to {2} before load.", _productName, _currentVersion, _requiredVersion);
                // This part carries its own embedded newline, so the heading and option 1 print on
                // separate lines.
                string advanced = "Two ways to resolve this:" + Environment.NewLine + "  1) Advanced: skip the version check and keep your cached version.";
                string standard = "  2) Standard: upgrade the runtime NuGet package to the required version.";
                // If _diagnostics is null, both null-conditional calls yield null and
                // concatenation treats them as empty. The result is then just " | ", so the
                // diagnostics line still appears.
                string details = _diagnostics?.GetHostDescription() + " | " + _diagnostics?.GetRuntimeDescription();
                string diagnostics = "Diagnostics: " + details + ".";
                // The four parts are joined with Environment.NewLine. Because the advanced part
                // already contains a line break, the final message spans five lines.
                return string.Concat(summary, Environment.NewLine, advanced, Environment.NewLine, standard, Environment.NewLine, diagnostics);
            }
        }
    }
}
