/*
 * Declares the Hashtable field that holds this partial class's entries.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace IronOcr.Extensions
{
    internal sealed partial class DropHashtable
    {
        #region Members

        /// <summary>
        /// Readonly fixes only the reference; entries can still change.
        /// </summary>
        readonly Hashtable m_hashtable;

        #endregion
    }
}
