/*
 * Base for matchers that test either a string or a ugswzu item, with a settable flag that
 * subclasses may override.
 */
using System.Diagnostics;

namespace IronOcr.Extensions
{
    internal abstract class SelectorBase
    {
        private bool flag;

        internal virtual bool Flag
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }

        /// <summary>
        /// Calls are dropped unless SelectorTrace is defined, and the body is empty either way.
        /// </summary>
        [Conditional("SelectorTrace")]
        protected static void Trace(string format, params object[] args)
        {
        }

        internal abstract bool Matches(string text);

        internal abstract bool Matches(ugswzu item);
    }
}
