/*
 * Contract kinds numbered 0 to 8; None is 0, so an unset field means no kind.
 */
using System;

namespace IronOcr.Extensions
{
    internal enum JsonContractType
    {
        None = 0,
        Object = 1,
        Array = 2,
        Primitive = 3,
        String = 4,
        Dictionary = 5,
        Dynamic = 6,
        Serializable = 7,
        Linq = 8,
    }
}
