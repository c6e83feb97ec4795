namespace IronOcr
{
    /// <summary>
    /// The <see cref="IronOcr"/> namespace contains classes for performing Optical Character Recognition, Image Pre-Processing, candidate correction and related tasks for scanned document digitizing.
    /// </summary>
    /// <para>At the core of the <see cref="IronOcr"/> library is the <see cref="IronOcr.CydaDor"/> class.</para>
    /// 
    /// <example>
    ///     <see cref="IronOcr.CydaDor"/>
    /// </example>
    class NamespaceDoc
    {
    }
}
