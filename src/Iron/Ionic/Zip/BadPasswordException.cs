/*
 * Internal exception types for zip handling, each deriving from ZipException, which is itself a
 * plain Exception, so catching ZipException covers them all. Every class is Serializable, carries
 * a fixed COM GUID and has the protected SerializationInfo constructor that deserialization uses.
 * BadCrcException and SfxGenerationException offer no constructor taking an inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Ionic.Zip
{
    /// <summary>
    /// Serializable is not inherited, so each subclass declares it again alongside its own GUID.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d0000B")]
    class BadPasswordException : ZipException
    {
        public BadPasswordException() : base() { }

        public BadPasswordException(String message) : base(message) { }
        
        public BadPasswordException(String message, Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// Used by deserialization; it only passes the stored data to the base.
        /// </summary>
        protected BadPasswordException(SerializationInfo info, StreamingContext context) : base(info, context)  { }
    }
    
    [Serializable]
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d0000A")]
    class BadReadException : ZipException
    {
        public BadReadException() : base() { }

        public BadReadException(String message) : base(message) { }

        public BadReadException(String message, Exception innerException)
            : base(message, innerException) { }

        protected BadReadException(SerializationInfo info, StreamingContext context) : base(info, context)  { }
    }
    
    [Serializable]
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d00009")]
    class BadCrcException : ZipException
    {
        public BadCrcException() : base() { }

        public BadCrcException(String message) : base(message) { }

        protected BadCrcException(SerializationInfo info, StreamingContext context) : base(info, context)  { }
    }


    [Serializable]
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d00008")]
    class SfxGenerationException : ZipException
    {
        public SfxGenerationException() : base() { }

        public SfxGenerationException(String message) : base(message) { }

        protected SfxGenerationException(SerializationInfo info, StreamingContext context) : base(info, context)  { }
    }


    [Serializable]
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d00007")]
    class BadStateException : ZipException
    {
        public BadStateException() : base() { }

        public BadStateException(String message) : base(message) { }

        public BadStateException(String message, Exception innerException)
            : base(message, innerException) { }

        protected BadStateException(SerializationInfo info, StreamingContext context) : base(info, context)  { }
    }
    
    /// <summary>
    /// Base of the other five types; its constructors forward the message and inner exception to
    /// Exception unchanged.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d00006")]
    class ZipException : Exception
    {
        public ZipException() : base() { }

        public ZipException(String message) : base(message) { }

        public ZipException(String message, Exception innerException)
            : base(message, innerException) { }

        protected ZipException(SerializationInfo info, StreamingContext context) : base(info, context)  { }
    }
}
