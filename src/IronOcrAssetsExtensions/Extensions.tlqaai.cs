/*
 * Holds the build date, which is parsed once with the invariant culture from fixed text and an
 * exact format when the class is first used.
 */
namespace IronOcr.Assets.Extensions
{
    using IronOcr.Assets.Extensions;
    using System;
    using System.ComponentModel;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Security.Cryptography;

    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class BuildInfo
    {
        /// <summary>
        /// If the text does not match the format, ParseExact throws, and the first access to
        /// BuildInfo fails with a TypeInitializationException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DateTime BuildDate = DateTime.ParseExact(tlqbmy.cxgscu("", 63400), tlqbmy.cxgscu("", 62670), CultureInfo.InvariantCulture);
    }
}
