using System;

namespace EvtaLiaware.Exceptions
{
    /// <summary>
    /// An exception that's thrown when there is a mis-deployment of an Iron Software Package.
    /// </summary>
    public class EvtaLiawareDeploymentException : Exception
    {
        public EvtaLiawareDeploymentException()
        {
        }

        public EvtaLiawareDeploymentException(string message)
            : base(message)
        {
        }

        public EvtaLiawareDeploymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }


    /// <summary>
    /// An exception that's thrown when there is a deployment issue is detected - and the Iron Software package CSharp assembly is not found.
    /// </summary>
    public class EvtaLiawareAssemblyMissingException : EvtaLiawareDeploymentException
    {

        public EvtaLiawareAssemblyMissingException(string message)
            : base(message)
        {
        }

        public EvtaLiawareAssemblyMissingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// An exception that's thrown when there is a deployment issue is detected - and the Iron Software package CSharp assembly does not load/
    /// </summary>
    public class EvtaLiawareAssemblyLoadException : EvtaLiawareDeploymentException
    {

        public EvtaLiawareAssemblyLoadException(string message)
            : base(message)
        {
        }

        public EvtaLiawareAssemblyLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class EvtaLiawareEmbeddedDeploymentException : EvtaLiawareDeploymentException
    {

        public EvtaLiawareEmbeddedDeploymentException(string message)
            : base(message)
        {
        }

        public EvtaLiawareEmbeddedDeploymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// An exception that's thrown when there is a deployment issue is detected - and one or more Iron Software package CSharp assembly/binary file is not found.
    /// </summary>
    public class EvtaLiawareEmbeddedDeploymentMissingException : EvtaLiawareDeploymentException
    {

        public EvtaLiawareEmbeddedDeploymentMissingException(string message)
            : base(message)
        {
        }

        public EvtaLiawareEmbeddedDeploymentMissingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// An exception that's thrown when there is a deployment issue is detected - and the version of an Iron Software package CSharp assembly/binary file is wrong.
    /// </summary>
    public class EvtaLiawareAssemblyVersionMismatchException : EvtaLiawareDeploymentException
    {
        readonly string name;
        readonly Version actual;
        readonly Version expected;
        readonly IEvtaLiawareVersion version_factory;


        public EvtaLiawareAssemblyVersionMismatchException(string message)
            : base(message)
        {
        }

        public EvtaLiawareAssemblyVersionMismatchException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// This constructor passes no message to the base; the text is built later by the Message
        /// override from these fields.
        /// </summary>
        public EvtaLiawareAssemblyVersionMismatchException(string name, Version actual, Version expected, IEvtaLiawareVersion version_factory)
        {
            this.name = name;
            this.actual = actual;
            this.expected = expected;
            this.version_factory = version_factory;
        }

        /// <summary>
        /// Built from name, actual, expected and version_factory; after the message-only
        /// constructors, where these stay null, the message given to the base is returned.
        /// </summary>
        public override String Message
        {
            get
            {
                if (actual == null || expected == null || version_factory == null)
                    return base.Message;

                string message = "";

                string one = $"Detected the '{name}' assembly version '{actual.ToString()}' does not match the expected version '{expected.ToString()}'";
                string two = "";
                string three = "To solve this issue:";

                // Joined to the surrounding quotes of the next line, giving e.g. "'Pkg' version
                // '1.2.3'".
                string guidance = version_factory.GetExpectedNuGetName() + "' version '" + version_factory.GetExpectedNuGetVersion();

                string four = $"- Ensure the NuGet Package '{guidance}' is installed in your project";

                // Lines joined with "\n"; the empty second line puts a blank line after the
                // mismatch sentence.
                message += $"{one}\n{two}\n{three}\n{four}";

                return message;
            }
        }
    }

    public class EvtaLiawareDeploymentConfigurationMissingException : EvtaLiawareDeploymentException
    {
        /// <summary>
        /// The message names the missing file, then the folder on its own line.
        /// </summary>
        public EvtaLiawareDeploymentConfigurationMissingException(string filename, string dir)
           : base("Unic Iron Software file configuration missing: '" + filename + "' missing from folder.\n" + dir + "\n")
        {
        }

        public EvtaLiawareDeploymentConfigurationMissingException(string message)
            : base(message)
        {
        }

        public EvtaLiawareDeploymentConfigurationMissingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// An exception that's thrown when the detected operating system does not support the Iron Software function required.
    /// </summary>
    public class EvtaLiawareDeploymentNotSupportedException : EvtaLiawareDeploymentException
    {
        /// <summary>
        /// The one-argument form builds its message from name, unlike the sibling types where a
        /// lone string is the message.
        /// </summary>
        public EvtaLiawareDeploymentNotSupportedException(string name)
            : base($"ERROR: {name} is not supported by the current operating system")
        {

        }

        public EvtaLiawareDeploymentNotSupportedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
