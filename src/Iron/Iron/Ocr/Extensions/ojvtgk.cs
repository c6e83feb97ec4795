using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Part of the ojvtgl family, so a catch of ojvtgl also catches it.
/// </summary>
internal class ojvtgk : ojvtgl
{
    public ojvtgk(string message) : base(message)
    {
    }

    public ojvtgk(string message, Exception innerException) : base(message, innerException)
    {
    }
}
