/*
 * Builds an ioddab through CreateValue on the first read of Value and caches it for later reads.
 */
namespace IronOcr.Extensions
{
    internal abstract class LazyValue
    {
        private ioddab cachedValue;

        protected LazyValue()
        {
        }

        public ioddab Value
        {
            get
            {
                // A null result from CreateValue is not cached, so it is called again on the next
                // read.
                if (cachedValue == null)
                {
                    cachedValue = CreateValue();
                }

                return cachedValue;
            }
        }

        protected abstract ioddab CreateValue();
    }
}
