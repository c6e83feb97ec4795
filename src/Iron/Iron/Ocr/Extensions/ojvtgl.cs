using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Base type for the runtime setup errors; catch it to handle all derived kinds at once.
/// </summary>
internal class ojvtgl : Exception
{
    public ojvtgl()
    {
    }

    public ojvtgl(string message) : base(message)
    {
    }

    public ojvtgl(string message, Exception innerException) : base(message, innerException)
    {
    }
}
