/*
 * Narrows the generic XML element interface to its concrete pointer, long or return-value kinds,
 * and throws NotSupportedException when an element is of another kind.
 */
namespace IronOcr.Extensions
{
    using System;
    using IronOcr;

    // ReSharper disable InconsistentNaming
    internal static class XmlElementExtensions
    {
        /// <summary>
        /// A null element maps to IntPtr.Zero, but a non-null element that is not a pointer element
        /// throws.
        /// </summary>
        internal static IntPtr GetIntPtr(this IXmlElement<byte> e)
        {
            if (e is null)
            {
                return IntPtr.Zero;
            }

            if (e is XmlElementForPointer xmlPtrElem)
            {
                return xmlPtrElem.Address;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the other helpers here, this one also throws for a null element, because the type
        /// test fails for null.
        /// </summary>
        internal static XmlElementForLong GetXmlElementForLong(this IXmlElement<byte> e)
        {
            if (e is XmlElementForLong foundElement)
            {
                return foundElement;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// A null element gives null, and only return-value elements are unpacked.
        /// </summary>
        internal static XmlElementReturnValues GetReturnValues(this IXmlElement<byte> e)
        {
            if (e is null)
            {
                return null;
            }

            if (e is XmlElementForReturnValue foundElement)
            {
                return XmlElementForReturnValue.GetValues(foundElement);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Only a return-value element can receive a value, and a null receiver also throws.
        /// </summary>
        internal static void SetValue(this IXmlElement<byte> e, IXmlElement<byte> value)
        {
            if (!(e is XmlElementForReturnValue returned))
            {
                throw new NotSupportedException();
            }

            returned.Set(value);
        }
    }
}
