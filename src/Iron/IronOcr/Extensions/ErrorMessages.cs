/*
 * Holds a private string-to-string lookup in a partial static class.
 */
namespace IronOcr.Extensions
{
    internal static partial class ErrorMessages
    {
        /// <summary>
        /// Readonly fixes only the reference; the entries can still change.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> Messages;
    }
}
