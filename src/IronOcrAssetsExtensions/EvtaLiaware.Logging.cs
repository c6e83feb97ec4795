/*
 * Defines marker attributes, event-argument types for page start, page progress and worker errors,
 * two exception families, static XML helpers, a reader that pulls integers from a byte array at a
 * caller-held offset, and a class pairing a name with an XPath document. Every exception descends
 * from SdkExceptionBase through one of two non-sealed intermediates, zImageProcessingBaseException
 * or WorkerException, and the sealed leaves add only a distinct type. LogWorkerExceptionEventArgs
 * wraps a WorkerException, so the worker family is the one that reaches event handlers through it.
 * The static helpers keep no state; ByteReader advances the caller's offset through a ref
 * parameter.
 */
namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// With no AttributeUsage declared, this attribute takes the language defaults, which allow any
    /// target; it is applied both to its own declaration and to SecondMarkerAttribute below.
    /// </summary>
    [Marker]
    internal sealed class MarkerAttribute : System.Attribute
    {
        public MarkerAttribute()
        {
        }
    }

    [Marker]
    internal sealed class SecondMarkerAttribute : System.Attribute
    {
        public SecondMarkerAttribute()
        {
        }
    }

    internal sealed class LogPageStartEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both fields are read-only and set once in the constructor, so an instance is immutable
        /// after it is raised.
        /// </summary>
        private readonly tlqalf entry;
        private readonly string message;
        public LogPageStartEventArgs(tlqalf entryValue, string text)
        {
            entry = entryValue;
            message = text;
        }

        public tlqalf Entry
        {
            get { return entry; }
        }

        public string Message
        {
            get { return message; }
        }
    }

    internal sealed class LogPageProgressEventArgs : System.EventArgs
    {
        private readonly string message;
        private readonly tlqarv progress;
        private bool cancel;
        /// <summary>
        /// The percentage is computed here once, so later changes to the caller's index or total do
        /// not affect this instance.
        /// </summary>
        public LogPageProgressEventArgs(string text, int index, int total)
        {
            message = text;
            // Adds a tlqbmv offset to the index, divides by the total in floating point and scales
            // by a tlqbmv factor. Because of the double division, a zero total yields infinity or
            // NaN rather than an exception.
            progress = new tlqarv(((index + tlqbmv.cxgscu(0)) / (double) total) * tlqbmv.rea(4));
        }

        public string Message
        {
            get { return message; }
        }

        public tlqarv Progress
        {
            get { return progress; }
        }

        /// <summary>
        /// This is the only writable member, so a handler's choice travels back through the same
        /// args instance that was passed to it.
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }

    internal sealed class LogWorkerExceptionEventArgs : System.EventArgs
    {
        private readonly WorkerException exception;
        public LogWorkerExceptionEventArgs(WorkerException error)
        {
            exception = error;
        }

        /// <summary>
        /// The message is not copied; it is forwarded from the wrapped exception, so reading it
        /// needs a non-null exception.
        /// </summary>
        public string Message
        {
            get { return Exception.Message; }
        }

        public WorkerException Exception
        {
            get { return exception; }
        }
    }

    internal sealed class zStyleSheetException : zImageProcessingBaseException
    {
        public zStyleSheetException(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionA : zImageProcessingBaseException
    {
        public ProcessingExceptionA(string message) : base(message)
        {
        }
    }

    internal sealed class zInputException : zImageProcessingBaseException
    {
        public zInputException(string message) : base(message)
        {
        }
    }

    internal sealed class zLicenseException : zImageProcessingBaseException
    {
        public zLicenseException(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionB : zImageProcessingBaseException
    {
        public ProcessingExceptionB(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionC : zImageProcessingBaseException
    {
        public ProcessingExceptionC(string message) : base(message)
        {
        }
    }

    internal sealed class zXmlException : zImageProcessingBaseException
    {
        public zXmlException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// This is the non-sealed base for the image-processing family, which lets callers catch every
    /// sealed leaf above and below with a single handler.
    /// </summary>
    internal class zImageProcessingBaseException : SdkExceptionBase
    {
        public zImageProcessingBaseException(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionD : zImageProcessingBaseException
    {
        public ProcessingExceptionD(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionE : zImageProcessingBaseException
    {
        public ProcessingExceptionE(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionF : zImageProcessingBaseException
    {
        public ProcessingExceptionF(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionG : zImageProcessingBaseException
    {
        public ProcessingExceptionG(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionH : zImageProcessingBaseException
    {
        public ProcessingExceptionH(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionI : zImageProcessingBaseException
    {
        public ProcessingExceptionI(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionJ : zImageProcessingBaseException
    {
        public ProcessingExceptionJ(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionK : zImageProcessingBaseException
    {
        public ProcessingExceptionK(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionL : zImageProcessingBaseException
    {
        public ProcessingExceptionL(string message) : base(message)
        {
        }
    }

    internal sealed class zOuputException : zImageProcessingBaseException
    {
        public zOuputException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// This is the abstract root of both families. Besides the message, it can carry a list of
    /// further SdkExceptionBase instances that is attached after construction, not through the
    /// constructor.
    /// </summary>
    internal abstract class SdkExceptionBase : System.Exception
    {
        private System.Collections.Generic.List<SdkExceptionBase> innerExceptions;
        public SdkExceptionBase(string message) : base(message)
        {
        }

        public System.Collections.Generic.IEnumerable<SdkExceptionBase> InnerExceptions
        {
            get
            {
                // When no list has been attached, this returns a freshly allocated array sized by
                // tlqbmv.cxgscu(1) instead of null, so callers can enumerate without a null check.
                if (innerExceptions == null) return new SdkExceptionBase[tlqbmv.cxgscu(1)];

                // This returns the stored list itself, typed as IEnumerable, not a copy.
                return innerExceptions;
            }
        }

        public void SetInnerExceptions(System.Collections.Generic.List<SdkExceptionBase> exceptions)
        {
            // This stores the caller's list by reference, so later additions to it show through
            // InnerExceptions, and passing null brings back the fallback array.
            innerExceptions = exceptions;
        }
    }

    internal sealed class WorkerExceptionA : WorkerException
    {
        public WorkerExceptionA(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionB : WorkerException
    {
        public WorkerExceptionB(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionC : WorkerException
    {
        public WorkerExceptionC(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionD : WorkerException
    {
        public WorkerExceptionD(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionE : WorkerException
    {
        public WorkerExceptionE(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionF : WorkerException
    {
        public WorkerExceptionF(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionG : WorkerException
    {
        public WorkerExceptionG(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionH : WorkerException
    {
        public WorkerExceptionH(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionI : WorkerException
    {
        public WorkerExceptionI(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionJ : WorkerException
    {
        public WorkerExceptionJ(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionK : WorkerException
    {
        public WorkerExceptionK(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionL : WorkerException
    {
        public WorkerExceptionL(string message) : base(message)
        {
        }
    }

    internal sealed class ProcessingExceptionM : zImageProcessingBaseException
    {
        public ProcessingExceptionM(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionM : WorkerException
    {
        public WorkerExceptionM(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionN : WorkerException
    {
        public WorkerExceptionN(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionO : WorkerException
    {
        public WorkerExceptionO(string message) : base(message)
        {
        }
    }

    internal sealed class WorkerExceptionP : WorkerException
    {
        public WorkerExceptionP(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// This is the non-sealed base for the worker family and the type that
    /// LogWorkerExceptionEventArgs wraps.
    /// </summary>
    internal class WorkerException : SdkExceptionBase
    {
        public WorkerException(string message) : base(message)
        {
        }
    }

    internal static class XmlHelper
    {
        public static System.Xml.XmlReaderSettings CreateReaderSettings()
        {
            // Ignoring DTDs and clearing the resolver means DTD declarations are skipped and no
            // external entities or resources are fetched while reading.
            return new System.Xml.XmlReaderSettings
                       {
                           DtdProcessing = System.Xml.DtdProcessing.Ignore,
                           XmlResolver = null
                       };
        }

        public static System.Xml.XmlDocument CreateDocument()
        {
            // With a null resolver, loading into this document does not fetch external resources.
            return new System.Xml.XmlDocument
                       {
                           XmlResolver = null
                       };
        }

        public static System.Xml.XmlElement AppendElement(System.Xml.XmlNode node, string name)
        {
            System.Xml.XmlElement element;
            // The check matches the exact XmlDocument type only. A document has no OwnerDocument,
            // so it must create the element itself, while any other node borrows its owner
            // document's factory.
            bool isXmlDocument = node.GetType() == typeof (System.Xml.XmlDocument);
            if (isXmlDocument)
                element = ((System.Xml.XmlDocument) node).CreateElement(name);
            else
                element = node.OwnerDocument.CreateElement(name);
            
            // The element is appended as the node's last child before it is returned, so callers
            // can chain further AppendElement calls on it.
            node.AppendChild(element);
            return element;
        }

        public static void SetAttribute<T>(System.Xml.XmlElement element, string name, T value)
        {
            // An existing attribute is reused and overwritten, so calling this twice with the same
            // name leaves one attribute holding the last value.
            bool hasAttribute = element.HasAttribute(name);
            System.Xml.XmlAttribute attribute;
            if (hasAttribute)
                attribute = element.Attributes[name];
            else
                attribute = element.Attributes.Append(element.OwnerDocument.CreateAttribute(name));

            // Strings go through unchanged. Other values are converted with the invariant culture,
            // so a double 1.5 becomes "1.5" whatever the machine's locale.
            bool isString = typeof (T) == typeof (string);
            if (isString)
                attribute.Value = (string) (object) value;
            else
                attribute.Value = (string) System.Convert.ChangeType(value, typeof (string),
                                                             System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    internal static class ByteReader
    {
        public static int ReadInt32BigEndian(byte[] bytes, ref int offset)
        {
            // The bounds check runs before any byte is read. When too few bytes remain, the
            // fallback value is returned and the offset is left untouched.
            int end = offset + tlqbmv.cxgscu(18);
            int length = bytes.Length;
            if (end > length)
                return tlqbmv.cxgscu(1);

            // This reads four consecutive bytes, advancing the shared offset past each one, and
            // ORs them together using tlqbmv shift amounts, with the first byte taking the first
            // shift.
            int value = (bytes[offset++] << tlqbmv.cxgscu(156)) | (bytes[offset++] << tlqbmv.cxgscu(122)) |
                    (bytes[offset++] << tlqbmv.cxgscu(77)) | bytes[offset++];
            // A value below the threshold also returns the fallback, but by now the offset has
            // already moved past the four bytes. The caller therefore gets the same value as for
            // short input but with a different offset.
            if (value >= tlqbmv.cxgscu(1))
                return value;

            return tlqbmv.cxgscu(1);
        }

        public static short ReadInt16BigEndian(byte[] bytes, ref int offset)
        {
            // Too little input returns the fallback value without advancing the offset.
            if (offset + tlqbmv.cxgscu(20) > bytes.Length)
                return (short) tlqbmv.cxgscu(1);

            short high = (short) (bytes[offset++] << tlqbmv.cxgscu(77));
            // The tlqbmv mask is applied after the two bytes are combined, so it constrains the
            // final value rather than either byte alone.
            short value = (short) ((high | bytes[offset++]) & tlqbmv.cxgscu(140));
            return value;
        }
    }

    /// <summary>
    /// Holds a name and an IXPathNavigable by reference, set once through the internal constructor
    /// and exposed read-only; no parsing happens here.
    /// </summary>
    internal sealed class NamedXPathDocument : tlqaon
    {
        private readonly string name;
        private readonly System.Xml.XPath.IXPathNavigable navigable;
        internal NamedXPathDocument(string documentName, System.Xml.XPath.IXPathNavigable document)
        {
            name = documentName;
            navigable = document;
        }

        public string Name
        {
            get { return name; }
        }

        public System.Xml.XPath.IXPathNavigable Navigable
        {
            get { return navigable; }
        }
    }
}
