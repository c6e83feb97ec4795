/*
 * Subclasses supply CreateInstance, and Instance calls it on first access under a lock, so
 * concurrent callers share one cached iodexo.
 */
namespace IronOcr.Extensions
{
    internal abstract class LazyExtensionPoint
    {
        private iodexo cachedInstance;

        protected abstract iodexo CreateInstance();

        public iodexo Instance
        {
            get
            {
                lock(this)
                {
                    if (cachedInstance == null)
                    {
                        // A null result is not cached, so the next access calls CreateInstance
                        // again.
                        cachedInstance = CreateInstance();
                    }
                    return cachedInstance;
                }
            }
        }
    }
}
