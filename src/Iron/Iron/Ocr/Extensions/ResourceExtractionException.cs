using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Thrown when copying an embedded resource to disk fails; the cause is kept as the inner
/// exception.
/// </summary>
internal class ResourceExtractionException : NativeDependencyException
{
    public ResourceExtractionException(string message) : base(message)
    {
    }

    public ResourceExtractionException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
