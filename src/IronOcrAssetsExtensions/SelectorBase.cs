/*
 * Abstract base for selectors that test either a string or a tlpzld element, with an enabled flag
 * that subclasses may override.
 */
using System.Diagnostics;
namespace IronOcr.Assets.Extensions
{
    internal abstract class SelectorBase
    {
        private bool enabled;
        internal virtual bool Enabled { get { return enabled; } set { enabled=value; }
        }
        internal abstract bool Matches(string text) 
;
        internal abstract bool Matches(IronOcr.Assets.Extensions.tlpzld element) 
;
        /// <summary>
        /// Calls to this method compile away unless the SelectorTrace symbol is defined where they
        /// are made, and the body does nothing.
        /// </summary>
        [Conditional("SelectorTrace")]
        protected static void Trace(string format,params object[] args) 
{
}
        protected SelectorBase()
        {
        }
    }
}
