using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// One of the ojvtgl family, so a catch of ojvtgl also catches it.
/// </summary>
internal class ojvtgh : ojvtgl
{
    public ojvtgh(string message) : base(message)
    {
    }

    public ojvtgh(string message, Exception innerException) : base(message, innerException)
    {
    }
}
