/*
 * Defines the exception types thrown while locating, loading and checking native dependencies and
 * OCR input, plus a helper that appends a detail and an error code to a message.
 * NativeDependencyException is the base of the dependency-specific types, so a single catch of it
 * covers load, install, extraction, missing-resource, version, platform and missing-dependency
 * failures. DependencyVersionException can compose its message from stored version data, and
 * OcrInputException maps native status codes to negative codes.
 */
using Iron.Ocr.Extensions;
using System;

namespace Iron.Ocr.Extensions
{
    static class MessageFormatter
    {
        /// <summary>
        /// Returns message unchanged when both detail and code are blank, or when building the text
        /// throws, so a null message comes back as null. codeDetail is used only when code is
        /// non-blank, and the code is trimmed and upper-cased before it is appended.
        /// </summary>
        public static string AppendDetails(string message, string detail, string code = null, string codeDetail = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(detail) && string.IsNullOrWhiteSpace(code))
                    return message;
                // Trims whitespace, then a fixed character, then whitespace again. This removes a
                // trailing mark that sits inside surrounding spaces before the separators are
                // added.
                message = message.Trim().Trim((char)rdlfrk.ifhtmb(11)).Trim();
                message = message + rdlfrj.ifhtly(30754);
                message = message + rdlfrj.ifhtly(30764);
                if (!string.IsNullOrWhiteSpace(detail))
                    message = message + rdlfrj.ifhtly(30970) + detail + rdlfrj.ifhtly(30920);
                if (!string.IsNullOrWhiteSpace(code))
                {
                    if (string.IsNullOrWhiteSpace(codeDetail))
                        message = message + rdlfrj.ifhtly(30909) + code.Trim().ToUpper() + rdlfrj.ifhtly(30891);
                    else
                        message = message + rdlfrj.ifhtly(30909) + code.Trim().ToUpper() + rdlfrj.ifhtly(31103) + codeDetail.Trim() + rdlfrj.ifhtly(30891);
                }
                return message.Trim();
            }
            catch
            {
                return message;
            }
        }
    }

    /// <summary>
    /// OcrEngineException, OcrConfigurationException and OcrInputException derive directly from
    /// Exception, so a catch of NativeDependencyException does not cover them.
    /// </summary>
    internal class OcrEngineException : Exception
    {
        public OcrEngineException()
        {
        }

        public OcrEngineException(string message) : base(message)
        {
        }

        public OcrEngineException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// This is the base for the dependency-specific exceptions below.
    /// DependencyConfigurationSelector throws it directly when the manifest file does not exist.
    /// </summary>
    internal class NativeDependencyException : Exception
    {
        public NativeDependencyException()
        {
        }

        public NativeDependencyException(string message) : base(message)
        {
        }

        public NativeDependencyException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class OcrConfigurationException : Exception
    {
        public OcrConfigurationException()
        {
        }

        public OcrConfigurationException(string message) : base(message)
        {
        }

        public OcrConfigurationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class DependencyLoadException : NativeDependencyException
    {
        public DependencyLoadException(string message) : base(message)
        {
        }

        public DependencyLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class DependencyInstallException : NativeDependencyException
    {
        public DependencyInstallException(string message) : base(message)
        {
        }

        public DependencyInstallException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ResourceExtractionException : NativeDependencyException
    {
        public ResourceExtractionException(string message) : base(message)
        {
        }

        public ResourceExtractionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ResourceNotFoundException : NativeDependencyException
    {
        public ResourceNotFoundException(string message) : base(message)
        {
        }

        public ResourceNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class DependencyVersionException : NativeDependencyException
    {
        /// <summary>
        /// These fields are set only by the four-argument constructor. Message reads them to
        /// compose its text.
        /// </summary>
        private readonly string dependencyName;
        private readonly Version foundVersion;
        private readonly Version requiredVersion;
        private readonly rdlflw platform;
        public DependencyVersionException(string message) : base(message)
        {
        }

        public DependencyVersionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// This constructor calls the parameterless base constructor, so base.Message is the
        /// framework's default text. While platform is non-null, Message ignores that default and
        /// builds its text from these fields.
        /// </summary>
        public DependencyVersionException(string dependencyName, Version foundVersion, Version requiredVersion, rdlflw platform)
        {
            this.dependencyName = dependencyName;
            this.foundVersion = foundVersion;
            this.requiredVersion = requiredVersion;
            this.platform = platform;
        }

        /// <summary>
        /// Rebuilt on every read; without a platform (the message-only constructors) the message
        /// given to the base is returned.
        /// </summary>
        public override string Message
        {
            get
            {
                if (platform == null)
                    return base.Message;
                string str = "";
                string str1 = string.Format(rdlfrj.ifhtly(31053), dependencyName, foundVersion, requiredVersion);
                string str2 = rdlfrj.ifhtly(31192);
                string str3 = rdlfrj.ifhtly(31134);
                // The platform line is built from two values returned by the platform's wpsjqv and
                // wpsjqw methods, joined by a fixed separator.
                string str4 = platform.wpsjqv() + rdlfrj.ifhtly(30443) + platform.wpsjqw();
                string str5 = rdlfrj.ifhtly(30429) + str4 + rdlfrj.ifhtly(30346);
                str = str + str1 + rdlfrj.ifhtly(30532) + str2 + rdlfrj.ifhtly(30532) + str3 + rdlfrj.ifhtly(30532) + str5;
                return str;
            }
        }
    }

    internal class DependencyPlatformException : NativeDependencyException
    {
        public DependencyPlatformException(string message) : base(message)
        {
        }

        public DependencyPlatformException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class MissingDependencyException : NativeDependencyException
    {
        /// <summary>
        /// Builds its message by wrapping the dependency name in fixed text, whereas the other
        /// types take the message as given.
        /// </summary>
        public MissingDependencyException(string dependencyName) : base(rdlfrj.ifhtly(30663) + dependencyName + rdlfrj.ifhtly(30618))
        {
        }

        public MissingDependencyException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class OcrInputException : Exception
    {
        public OcrInputException()
        {
        }

        public OcrInputException(string message) : base(message)
        {
        }

        public OcrInputException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Maps a native status code to this library's negative code: 39 gives -63, 43 gives -62,
        /// and any other value, including 0, gives -1.
        /// </summary>
        internal static int MapErrorCode(int code)
        {
            switch (code)
            {
                case 39:
                    return -63;
                case 43:
                    return -62;
                default:
                    return -1;
            }
        }
    }
}
