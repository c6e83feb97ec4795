/*
 * Lists attributes, either all of them or those of one Type, each call taking an inherit flag.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal interface IAttributeProvider
    {
        IList<Attribute> GetAttributes(bool inherit);
        IList<Attribute> GetAttributes(Type attributeType, bool inherit);
    }
}
