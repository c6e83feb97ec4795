using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Thrown when copying an embedded resource to disk fails; the cause is kept as the inner
/// exception.
/// </summary>
internal class ojvtgo : ojvtgl
{
    public ojvtgo(string message) : base(message)
    {
    }

    public ojvtgo(string message, Exception innerException) : base(message, innerException)
    {
    }
}
