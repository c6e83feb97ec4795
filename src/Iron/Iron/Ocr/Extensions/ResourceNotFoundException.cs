using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Thrown when no embedded resource name ends with the requested name.
/// </summary>
internal class ResourceNotFoundException : NativeDependencyException
{
    public ResourceNotFoundException(string message) : base(message)
    {
    }

    public ResourceNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
