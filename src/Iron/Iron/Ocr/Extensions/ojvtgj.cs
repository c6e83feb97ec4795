/*
 * Exception in the NativeDependencyException family for a component version mismatch. The
 * four-argument constructor stores the component name, the expected and actual versions and an
 * ojvtge environment. The Message getter builds one text from these fields each time it is read.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class ojvtgj : NativeDependencyException
{
    public override string Message
    {
        get
        {
            string message = "";
            string versions = string.Format(ojvtzh.wdvcvz(21703), componentName, expectedVersion, actualVersion);
            string firstHint = ojvtzh.wdvcvz(21772);
            string secondHint = ojvtzh.wdvcvz(21834);
            // When environment is null, both ?. calls give null, and string concatenation treats
            // null as empty, so the line still builds.
            string details = environment?.ycxrvu() + ojvtzh.wdvcvz(22001) + environment?.ycxrvv();
            string detailsLine = ojvtzh.wdvcvz(22011) + details + ojvtzh.wdvcvz(21001);
            message = message + ojvtzh.wdvcvz(21035) + versions + ojvtzh.wdvcvz(21035) + firstHint + ojvtzh.wdvcvz(21035) + secondHint + ojvtzh.wdvcvz(21035) + detailsLine;
            return message;
        }
    }

    private readonly string componentName;

    private readonly Version expectedVersion;

    private readonly Version actualVersion;

    private readonly ojvtge environment;

    public ojvtgj(string message) : base(message)
    {
    }

    public ojvtgj(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// Calls the parameterless base constructor; only the overridden Message carries the details.
    /// </summary>
    public ojvtgj(string componentName, Version expectedVersion, Version actualVersion, ojvtge environment)
    {
        this.componentName = componentName;
        this.expectedVersion = expectedVersion;
        this.actualVersion = actualVersion;
        this.environment = environment;
    }
}
