namespace IronOcr.Assets.Extensions
{
    /// <summary>Stores tesseract's console results like shell process standard output and error messages.</summary>
    internal sealed class ShellProcessResult
    {
        /// <summary>
        /// Every field keeps its type default (null or false) until set, and no setter validates or
        /// copies its value.
        /// </summary>
        private tlpzkd exitEventArgs;
        private string installationInfo;
        private string errorOutput;
        private string standardOutput;
        private bool hasErrors;
        private tlpzkt rawResult;
        /// <summary>
        /// Defaults to false when never set, so a result that skipped the version check reads the
        /// same as one found to be out of date.
        /// </summary>
        private bool isLatestVersion;
        private System.Version softwareVersion;
        private string ipAddress;
        /// <summary>
        /// Dates are kept as raw strings with no parsing or format check, so readers must parse
        /// them and handle null or malformed text themselves.
        /// </summary>
        private string startDate;
        private string status;
        private string statusDescription;
        private string domainName;
        private string updateDate;
        private string newUserTag;

        /// <summary>EventArgs for events which should be send on process shell exits.</summary>
        public tlpzkd ExitEventArgs
        {
            get
            {
                return exitEventArgs;
            }

            set
            {
                exitEventArgs = value;
            }
        }

        public string InstallationInfo
        {
            get
            {
                return installationInfo;
            }

            set
            {
                installationInfo = value;
            }
        }

        /// <summary>The tesseract shell output text containing errors.</summary>
        public string ErrorOutput
        {
            get
            {
                return errorOutput;
            }

            set
            {
                errorOutput = value;
            }
        }

        /// <summary>The tesseract shell output text containing results.</summary>
        public string StandardOutput
        {
            get
            {
                return standardOutput;
            }

            set
            {
                standardOutput = value;
            }
        }

        /// <summary>Boolean determining whether output messages contain errors.</summary>
        public bool HasErrors
        {
            get
            {
                return hasErrors;
            }

            // Nothing here ties this flag to ErrorOutput, so an empty ErrorOutput can still come
            // with HasErrors true, and error text with false. Whoever fills the result sets both
            // and must keep them in agreement.
            set
            {
                hasErrors = value;
            }
        }

        /// <summary>The raw result returned from shell process.</summary>
        public tlpzkt RawResult
        {
            get
            {
                return rawResult;
            }

            set
            {
                rawResult = value;
            }
        }

        /// <summary>Boolean determining whether tesseract is at latests version.</summary>
        public bool IsLatestVersion
        {
            get
            {
                return isLatestVersion;
            }

            set
            {
                isLatestVersion = value;
            }
        }

        /// <summary>The software version number of IronOCR.</summary>
        public System.Version SoftwareVersion
        {
            get
            {
                return softwareVersion;
            }

            // Stays null until assigned, so any comparison against another Version has to check
            // for null first.
            set
            {
                softwareVersion = value;
            }
        }

        /// <summary>The external IP address of this users connection should unlicensed or unregistered</summary>
        public string IpAddress
        {
            get
            {
                return ipAddress;
            }

            set
            {
                ipAddress = value;
            }
        }

        /// <summary>The Start Date of this users connection should unlicensed or unregistered</summary>
        public string StartDate
        {
            get
            {
                return startDate;
            }

            set
            {
                startDate = value;
            }
        }

        /// <summary>The current status of this users connection should unlicensed or unregistered</summary>
        public string Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        /// <summary>The Status Description, Create Date of this users connection should unlicensed or unregistered</summary>
        public string StatusDescription
        {
            get
            {
                return statusDescription;
            }

            set
            {
                statusDescription = value;
            }
        }

        /// <summary>The domain name of this users connection should unlicensed or unregistered</summary>
        public string DomainName
        {
            get
            {
                return domainName;
            }

            set
            {
                domainName = value;
            }
        }

        /// <summary>The Update Date of this users connection should unlicensed or unregistered</summary>
        public string UpdateDate
        {
            get
            {
                return updateDate;
            }

            set
            {
                updateDate = value;
            }
        }

        /// <summary>The tag to increment should a new user be required</summary>
        public string NewUserTag
        {
            get
            {
                return newUserTag;
            }

            // Although the summary speaks of incrementing, this class only stores the string as
            // given and never changes it.
            set
            {
                newUserTag = value;
            }
        }
    }
}
