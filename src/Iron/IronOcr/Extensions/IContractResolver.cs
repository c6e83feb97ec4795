/*
 * Maps a System.Type to its iodhtc contract.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface IContractResolver
    {
        iodhtc ResolveContract(Type type);
    }
}
