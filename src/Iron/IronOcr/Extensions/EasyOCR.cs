/*
 * Exposes one constant byte through an abstract class that is never instantiated.
 */
namespace IronOcr.Extensions
{
    internal abstract class EasyOCR
    {
        /// <summary>
        /// Being const, the value is copied into each using site at compile time.
        /// </summary>
        public const byte Marker = 64;
    }
}
