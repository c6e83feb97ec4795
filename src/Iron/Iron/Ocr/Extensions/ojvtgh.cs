using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// One of the NativeDependencyException family, so a catch of NativeDependencyException also catches it.
/// </summary>
internal class ojvtgh : NativeDependencyException
{
    public ojvtgh(string message) : base(message)
    {
    }

    public ojvtgh(string message, Exception innerException) : base(message, innerException)
    {
    }
}
