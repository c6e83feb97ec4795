/*
 * Implements the component factory contract by returning a new Component object on every Create
 * call.
 */
using IronOcr;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal sealed class ComponentFactory : ComponentFactoryBase<ComponentOptions>, IComponentFactory
    {
        public IComponent Create()
        {
            return new Component();
        }
    }
}
