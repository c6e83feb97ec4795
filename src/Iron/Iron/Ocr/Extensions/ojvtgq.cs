using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Standalone exception type that derives directly from Exception, outside the NativeDependencyException family.
/// </summary>
internal class ojvtgq : Exception
{
    public ojvtgq()
    {
    }

    public ojvtgq(string message) : base(message)
    {
    }

    public ojvtgq(string message, Exception innerException) : base(message, innerException)
    {
    }
}
