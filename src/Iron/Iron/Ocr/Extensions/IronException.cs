using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A general class to represent the library's exceptions.
    /// </summary>
    internal class IronException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IronException"/> class.
        /// </summary>
        public IronException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IronException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public IronException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IronException"/> class
        /// with a specified error message and a reference to the inner 
        /// exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the
        /// current exception. If the innerException parameter is not null, 
        /// the current exception is raised in a catch block that handles the 
        /// inner exception.</param>        
        public IronException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// A class to represent an application configuration exception.
    /// </summary>
    internal class IronConfigurationException : IronCoreComponentException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IronConfigurationException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public IronConfigurationException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IronConfigurationException"/> class
        /// with a specified error message and a reference to the inner 
        /// exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the
        /// current exception. If the innerException parameter is not null, 
        /// the current exception is raised in a catch block that handles the 
        /// inner exception.</param>        
        public IronConfigurationException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// An exception raised when a core component cannot be loaded.
    /// </summary>
    internal class CoreComponentLoadException : IronCoreComponentException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoreComponentLoadException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public CoreComponentLoadException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoreComponentLoadException"/> class
        /// with a specified error message and a reference to the inner 
        /// exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the
        /// current exception.</param>        
        public CoreComponentLoadException(string message, Exception innerException) : base(message, innerException) { }
    }
}
