/*
 * Ignores the incoming sequence and restarts from root, returning root as a one-element array.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class safret : safrem
    {
		
		private safret()
		{
		}

        public override System.Collections.Generic.IEnumerable<safrdy> vkomuu(safrdy root, System.Collections.Generic.IEnumerable<safrdy> current, bool strict)
        {
            return new safrdy[1] { root };
        }
        /// <summary>
        /// The private constructor leaves this as the only instance.
        /// </summary>
        public static readonly safret atralj = new safret();
    }
}
