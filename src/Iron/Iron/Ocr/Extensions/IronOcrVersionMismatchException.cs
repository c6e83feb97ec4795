/*
 * Builds a version mismatch error whose text is composed on demand from the stored engine and
 * language details rather than from a constructor message.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Thrown when you attempt to add two different versions of IronOcr.
    /// For example if IronOcr is 2020.9.1 and you add IronOcr.Languages.Russian 2020.9.2.
    /// </summary>
    class IronOcrVersionMismatchException : IronOcrInternalServerException
    {
        private readonly string _engineTypeName;

        private readonly Version _engineVersion;

        private readonly Version _languageVersion;

        private readonly EngineType _type;

        public IronOcrVersionMismatchException(string message) : base(message)
        {
        }

        public IronOcrVersionMismatchException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public IronOcrVersionMismatchException(string message, Version engine, Version language, EngineType type)
        {
            // The message argument is kept as the engine type name and is not passed to the base
            // class; it fills slot {0} of the header.
            _engineTypeName = message;

            _engineVersion = engine;

            _languageVersion = language;

            _type = type;
        }

        /// <summary>
        /// Never reads base.Message, so text given to the one- and two-argument constructors does
        /// not appear; with those constructors the fields stay null and format as empty.
        /// </summary>
        public override string Message
        {
            get
            {
                string headerDivider = "*";

                // With name "Russian", engine 2020.9.1 and language 2020.9.2 this yields "IronOcr
                // v2020.9.1 and Russian  v2020.9.2 Version mismatch error.", with the double space
                // kept.
                string header = string.Format("IronOcr v{1} and {0}  v{2} Version mismatch error.", _engineTypeName, _engineVersion, _languageVersion);

                string body = ErrorMessageFunctions.HowToGetSetup();

                string footer = ErrorMessageFunctions.ErrorFooter();

                // When _type is null both calls are skipped and this is just a line break.
                string howToConfig = _type?.HowTo() + Environment.NewLine + _type?.HowDoesItWork();

                string fileInformation = Environment.NewLine + "Configuration Information:" + Environment.NewLine + howToConfig + Environment.NewLine;

                string message = headerDivider + header + Environment.NewLine +
                    body + Environment.NewLine +
                    footer + Environment.NewLine +
                    fileInformation;
                return message;
            }
        }
    }
}
