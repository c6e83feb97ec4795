/*
 * Subclasses supply CreateValue, and Value calls it on first read and caches the result.
 */
namespace IronOcr.Extensions
{
    internal abstract class LazyValue
    {
        private ugswwd value;

        protected abstract ugswwd CreateValue();

        public ugswwd Value
        {
            get
            {
                ugswwd current = this.value;
                // A null result is not kept, so CreateValue runs again on each read until it
                // returns non-null.
                if (current == null)
                {
                    this.value = this.CreateValue();
                }
                return this.value;
            }
        }
    }
}
