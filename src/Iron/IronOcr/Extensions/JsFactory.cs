/*
 * Builds JsMatrix and JsArgument objects for JavaScriptFactory callers, always as by-row
 * implementations, from a row count and optional values.
 */
#region

using System.Runtime.CompilerServices;

#endregion

namespace IronOcr.Extensions
{
    internal sealed class JsFactory : JavaScriptFactory
    {
        public JsMatrix MakeMatrix(int rows)
        {
            return new JsMatrixByRow(rows);
        }

        /// <summary>
        /// The params array goes straight to the JsMatrixByRow constructor.
        /// </summary>
        public JsMatrix MakeMatrix(int rows, params double[] a)
        {
            return new JsMatrixByRow(rows, a);
        }

        public JsArgument MakeArgument(int rows)
        {
            return new JsArgumentByRow(rows);
        }

        public JsArgument MakeArgument(int rows, params double[] a)
        {
            return new JsArgumentByRow(rows, a);
        }
    }
}
