using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Part of the NativeDependencyException family, so a catch of NativeDependencyException also catches it.
/// </summary>
internal class ojvtgi : NativeDependencyException
{
    public ojvtgi(string message) : base(message)
    {
    }

    public ojvtgi(string message, Exception innerException) : base(message, innerException)
    {
    }
}
