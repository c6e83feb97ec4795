using System;

namespace IronOcr.Extensions {
    /// <summary>
    /// Holds one issue's numeric code, message, name and optional inner exception, and converts
    /// them into an iodcni result (ToResult) or an iodcks exception (ToException).
    /// </summary>
    internal sealed class ValidationIssue {
        /// <summary>
        /// Set only by the constructor; GetErrorKind maps it to an iodcrw kind.
        /// </summary>
        int code;

        string message;

        string target;

        string name;

        Exception innerException;

        public string Message {
            get => message;

            set => message = value;
        }

        public string Target {
            set => target = value;
        }

        public string Name {
            get => name;

            set => name = value;
        }

        public Exception InnerException {
            get => innerException;

            set => innerException = value;
        }

        /// <summary>
        /// Kind iodcpk returns the shared iodcrk.uvjnuy instance instead of a new issue. Three
        /// other kinds get codes 1001, 1002 or 1011, and any other kind throws ArgumentException.
        /// Target and Name are then copied from source.
        /// </summary>
        public static ValidationIssue Create(iodcpg source , iodcpf kind) {
            if (kind == iodcpf.iodcpk) {
                return iodcrk.uvjnuy;
            }

            var lValidation = kind switch 
            {
                iodcpf.iodcpo => new ValidationIssue(1001),
                iodcpf.iodcpn => new ValidationIssue(1002),
                iodcpf.iodcpt => new ValidationIssue(1011),
                _ => throw new ArgumentException(""),
            };

            lValidation.Target = source.oxiogt;
            lValidation.Name = source.Name;

            return lValidation;
        }

        /// <summary>
        /// Uses code 0, so GetErrorKind gives HNumber, and keeps the exception as InnerException
        /// for ToException to wrap.
        /// </summary>
        public static ValidationIssue FromException(Exception exception) {
            var lValidation = new ValidationIssue(0) {
                                                   InnerException = exception
                                               };

            return lValidation;
        }

        public ValidationIssue(int code) {
            this.code = code;
        }

        public iodcni ToResult() {
            // A null Message becomes an empty string, so the result never gets null text.
            var lError = Message ?? string.Empty;

            var lResult = new iodcni(lError, ToException()) {
                                                           inbqxe = Name
                                                       };

            return lResult;
        }

        /// <summary>
        /// True only when the code is exactly 1.
        /// </summary>
        internal bool IsPrimaryFailure() => code == 1;

        /// <summary>
        /// An explicit cause takes precedence over InnerException. With neither, the iodcks is
        /// built with a null cause.
        /// </summary>
        public Exception ToException(Exception cause = null) {
            if (cause != null) {
                var lError0 = new iodcks(GetErrorKind(), cause);

                return lError0;
            }

            if (InnerException != null) {
                var lError0 = new iodcks(GetErrorKind(), InnerException);

                return lError0;
            }

            var lError = new iodcks(GetErrorKind(), cause);

            return lError;
        }

        /// <summary>
        /// Compares the code against 2001–2005 and 2010–2016 one at a time. Any other code, such as
        /// 0 from FromException or 1001 from Create, falls through to HNumber.
        /// </summary>
        iodcrw GetErrorKind() {
            var lLabel0 = code;

            if (lLabel0 == 2011) return iodcrw.YearNumber;
            if (lLabel0 == 2013) return iodcrw.HourNumber;
            if (lLabel0 == 2010) return iodcrw.QuarterNumber;
            if (lLabel0 == 2016) return iodcrw.XNumber;

            if (lLabel0 == 2012) {
                return iodcrw.MinuteNumber;
            }

            if (lLabel0 == 2014) {
                return iodcrw.SecondNumber;
            }

            if (lLabel0 == 2015) {
                return iodcrw.WNumber;
            }

            if (lLabel0 == 2001) return iodcrw.ExceedMemoryLimit;
            if (lLabel0 == 2005) return iodcrw.MinorNumber;
            if (lLabel0 == 2003) return iodcrw.KNumber;
            if (lLabel0 == 2004) return iodcrw.JNumber;
            if (lLabel0 == 2002) return iodcrw.IncorrectSemaphoreState;

            {
                return iodcrw.HNumber;
            }
        }
    }
}
