/*
 * Defines the internal exception types for the OCR extension code: three stand-alone ones derived
 * directly from Exception (extensions, language and build errors) and the
 * IronOcrInternalServerException family, whose six subclasses in this file add nothing beyond
 * their own type name. Callers pick a type to signal the kind of failure, so a catch on
 * IronOcrInternalServerException also takes machine-learned, file-dependency, missing-dependency,
 * language-pack, missing-file and internal API errors. Every constructor here only passes its
 * arguments to the base class, except the single-argument IronOcrMissingFileException one.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Derives straight from Exception, so handlers for IronOcrInternalServerException do not catch
    /// it.
    /// </summary>
    class IronOcrExtensionsException : Exception
    {
        public IronOcrExtensionsException()
        {
        }

        public IronOcrExtensionsException(string message) : base(message)
        {
        }

        public IronOcrExtensionsException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Called when an unexpected error occurs in IronOcr or IronOcr extended languages.
    /// </summary>
    class IronOcrInternalServerException : Exception
    {
        public IronOcrInternalServerException()
        {
        }

        public IronOcrInternalServerException(string message) : base(message)
        {
        }

        public IronOcrInternalServerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The subclasses of IronOcrInternalServerException in this file offer no parameterless
    /// constructor, so each instance is created with at least a message.
    /// </summary>
    class IronOcrMachineLearnedError : IronOcrInternalServerException
    {
        public IronOcrMachineLearnedError(string message) : base(message)
        {
        }

        public IronOcrMachineLearnedError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Named as a warning, but it is still an Exception subclass and only surfaces when thrown.
    /// </summary>
    class InconsistentFileDependenciesWarning : IronOcrInternalServerException
    {
        public InconsistentFileDependenciesWarning(string message) : base(message)
        {
        }

        public InconsistentFileDependenciesWarning(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    class IronOcrMissingDependencyException : IronOcrInternalServerException
    {
        public IronOcrMissingDependencyException(string message) : base(message)
        {
        }

        public IronOcrMissingDependencyException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    class IronOcrMultiplatformMissingLanguagePackException : IronOcrInternalServerException
    {
        public IronOcrMultiplatformMissingLanguagePackException(string message) : base(message)
        {
        }

        public IronOcrMultiplatformMissingLanguagePackException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// For when you can't find a file that should exist.
    /// </summary>
    class IronOcrMissingFileException : IronOcrInternalServerException
    {
        /// <summary>
        /// Prefixes the text, so a message of "config.json" becomes "Missing File: config.json";
        /// only this single-argument form adds the prefix, while the two-argument form passes the
        /// message unchanged.
        /// </summary>
        public IronOcrMissingFileException(string message) : base($"Missing File: {message}")
        {
        }

        public IronOcrMissingFileException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Like IronOcrExtensionsException and IronOcrBuildException, this sits outside the internal
    /// server family.
    /// </summary>
    class IronOcrLanguageException : Exception
    {
        public IronOcrLanguageException()
        {
        }

        public IronOcrLanguageException(string message) : base(message)
        {
        }

        public IronOcrLanguageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    class IronInternalApiException : IronOcrInternalServerException
    {
        public IronInternalApiException(string message) : base(message)
        {
        }

        public IronInternalApiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    class IronOcrBuildException : Exception
    {
        public IronOcrBuildException()
        {
        }

        public IronOcrBuildException(string message) : base(message)
        {
        }

        public IronOcrBuildException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
