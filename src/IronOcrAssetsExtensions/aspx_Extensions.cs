/*
 * Declares part of a static class holding a private string-to-string lookup table.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal static partial class aspx_Extensions
    {
        /// <summary>
        /// Static readonly, so it can only be assigned during type initialization.
        /// </summary>
        private static readonly Dictionary<string, string> namedEntitiesHeadStandard;
    }
}
