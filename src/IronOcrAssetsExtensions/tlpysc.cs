namespace IronOcr.Assets.Extensions;

using System;
using System.Collections.Generic;

/// <summary>
/// The exception that is thrown when one or more license exception details
/// are specified.
/// </summary>
[Serializable]
internal sealed class tlpysc : tlpysd
{
    private IEnumerable<tlpyut> exceptions;

    /// <summary>
    /// Gets the failed license exceptions.
    /// </summary>
    public IEnumerable<tlpyut> xqctpz
    {
        get => this.exceptions;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysc"/> class.
    /// </summary>
    /// <param name="exceptions">
    /// The collection of individual exceptions that occurred during license verification.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// The <paramref name="exceptions"/> parameter is <see langword="null"/>.
    /// </exception>
    public tlpysc(IEnumerable<tlpyut> exceptions) : base((tlpyzh)tlqbmv.cxgscu(46))
    {
        if (exceptions != null)
        {
            this.exceptions = exceptions;
            return;
        }
        throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 60099), tlqbmv.cxgscu(47)));
    }
}
