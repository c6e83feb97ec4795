using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Base type for the runtime setup errors; catch it to handle all derived kinds at once.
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
