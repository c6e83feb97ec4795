/*
 * Defines the exception raised for processing failures. It carries a ResultCode and, for
 * conversion failures, the type and the object that could not be converted. Constructors that take
 * a ResultCode get their message from ResultMessages. The source-based constructors fix the code
 * at CONVERSION_ERROR, and the message-only ones leave it at the enum's default. The serialization
 * constructor and GetObjectData must use the same keys so that a round trip restores all three
 * fields.
 */
using System;
using System.Runtime.Serialization;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal class ProcessingException : Exception
    {
        private readonly ResultCode resultCode;

        private Type sourceType;

        /// <summary>
        /// No public getter exposes this object; it is read back only through serialization.
        /// </summary>
        private object source;

        public ResultCode ResultCode
        {
            get { return resultCode; }
        }

        public Type SourceType
        {
            get { return sourceType; }
        }

        public ProcessingException()
        {
        }

        public ProcessingException(string message)
            : base(message)
        {
        }

        public ProcessingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ProcessingException(ResultCode code)
            : base(ResultMessages.GetMessage(code))
        {
            resultCode = code;
        }

        public ProcessingException(ResultCode code, Exception innerException)
            : base(ResultMessages.GetMessage(code), innerException)
        {
            resultCode = code;
        }

        public ProcessingException(Type sourceType, object source, string message)
            : base(message)
        {
            this.sourceType = sourceType;
            this.source = source;
            resultCode = ResultCode.CONVERSION_ERROR;
        }

        public ProcessingException(Type sourceType, object source, string message, Exception innerException)
            : base(message, innerException)
        {
            this.sourceType = sourceType;
            this.source = source;
            resultCode = ResultCode.CONVERSION_ERROR;
        }

        protected ProcessingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The code is stored as an int under "ResultType", so this cast depends on
            // GetObjectData writing that key as an int.
            resultCode = (ResultCode)info.GetInt32("ResultType");
            source = info.GetValue("Source", typeof(object));
            sourceType = (Type)info.GetValue("SourceType", typeof(Type));
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Source", source);
            info.AddValue("SourceType", sourceType);
            info.AddValue("ResultType", (int)resultCode, typeof(int));
        }
    }
}
