/*
 * Holds one byte constant, DefaultValue, equal to 1, on an abstract non-instantiable class.
 */
using System.Drawing.Imaging;

namespace IronOcr.Extensions
{
    internal abstract class HslConstants
    {
        public const byte DefaultValue = 1;
    }
}
