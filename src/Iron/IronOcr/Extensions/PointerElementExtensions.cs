/*
 * Yields the native address held by a pointer element, or IntPtr.Zero when the element is null.
 */
namespace IronOcr.Extensions
{
    using System;

    // ReSharper disable InconsistentNaming
    internal static class PointerElementExtensions
    {
        internal static IntPtr Get(this XmlElementForPointer element)
        {
            if (element is null)
            {
                return IntPtr.Zero;
            }

            return element.Address;
        }
    }
}
