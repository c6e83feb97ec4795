/*
 * Native dependency exception whose one-argument constructor places the message between two fixed
 * pieces of text.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class ojvtgm : NativeDependencyException
{
    public ojvtgm(string message) : base(ojvtzh.wdvcvz(21147) + message + ojvtzh.wdvcvz(21170))
    {
    }

    public ojvtgm(string message, Exception innerException) : base(message, innerException)
    {
    }
}
