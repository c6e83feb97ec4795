using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Part of the NativeDependencyException family, so a catch of NativeDependencyException also catches it.
/// </summary>
internal class ojvtgk : NativeDependencyException
{
    public ojvtgk(string message) : base(message)
    {
    }

    public ojvtgk(string message, Exception innerException) : base(message, innerException)
    {
    }
}
