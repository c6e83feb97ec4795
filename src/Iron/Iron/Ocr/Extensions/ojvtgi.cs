using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Part of the ojvtgl family, so a catch of ojvtgl also catches it.
/// </summary>
internal class ojvtgi : ojvtgl
{
    public ojvtgi(string message) : base(message)
    {
    }

    public ojvtgi(string message, Exception innerException) : base(message, innerException)
    {
    }
}
