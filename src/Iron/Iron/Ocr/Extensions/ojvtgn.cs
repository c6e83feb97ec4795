using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Standalone exception type that derives directly from Exception, outside the NativeDependencyException family.
/// </summary>
internal class ojvtgn : Exception
{
    public ojvtgn()
    {
    }

    public ojvtgn(string message) : base(message)
    {
    }

    public ojvtgn(string message, Exception innerException) : base(message, innerException)
    {
    }
}
