/*
 * Returns an object's key/value pairs, both typed as object.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal delegate IEnumerable<KeyValuePair<object, object>> ExtensionDataGetter(object o);
}
