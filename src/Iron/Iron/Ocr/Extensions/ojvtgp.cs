using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Thrown when no embedded resource name ends with the requested name.
/// </summary>
internal class ojvtgp : ojvtgl
{
    public ojvtgp(string message) : base(message)
    {
    }

    public ojvtgp(string message, Exception innerException) : base(message, innerException)
    {
    }
}
