/*
 * Builds the component through the subclass factory on first read, then returns the cached
 * instance on later reads.
 */
#pragma warning disable 1591

namespace IronOcr.Extensions
{
    abstract internal class LazyComponentHolder
    {
        protected abstract bpesoc CreateComponent();
        private bpesoc cachedComponent;
        public bpesoc Component
        {
            get
            {
                // A null from CreateComponent is not cached, so the factory runs again on the next
                // read.
                if (cachedComponent == null)
                {
                    cachedComponent = CreateComponent();
                }

                return cachedComponent;
            }
        }
    }
}
