/*
 * Subclasses turn a name, type and state object into a ugswli result.
 */
using System;
namespace IronOcr.Extensions
{
    internal abstract class ResourceResolver
    {


        protected ResourceResolver()
        {
        }

        public abstract ugswli Resolve(string name, Type type, object state);
    }
}
