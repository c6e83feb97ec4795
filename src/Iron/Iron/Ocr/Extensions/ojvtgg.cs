using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Standalone exception type that derives directly from Exception, outside the NativeDependencyException family.
/// </summary>
internal class ojvtgg : Exception
{
    public ojvtgg()
    {
    }

    public ojvtgg(string message) : base(message)
    {
    }

    public ojvtgg(string message, Exception innerException) : base(message, innerException)
    {
    }
}
