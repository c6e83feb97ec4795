/*
 * Settings bag that ReportSender reads on every Submit: the target URL, the API key used for the
 * token, an optional extra header value, and the retry bound. The setters do no validation, and
 * AdditionalSetting is never read by ReportSender.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class ReportSenderConfiguration
    {
        private string serverUrl;

        private string apiKey;

        private string extraHeaderValue;

        /// <summary>
        /// Read by Submit as the attempt counter's start; negative values are accepted, and
        /// Submit's do-while still makes one attempt.
        /// </summary>
        private int retryCount;

        private int additionalSetting;

        public string ServerUrl
        {
            get
            {
                return this.serverUrl;
            }
            set
            {
                this.serverUrl = value;
            }
        }
        public string ApiKey
        {
            get
            {
                return this.apiKey;
            }
            set
            {
                this.apiKey = value;
            }
        }
        public string ExtraHeaderValue
        {
            get
            {
                return this.extraHeaderValue;
            }
            set
            {
                this.extraHeaderValue = value;
            }
        }
        public int RetryCount
        {
            get
            {
                return this.retryCount;
            }
            set
            {
                this.retryCount = value;
            }
        }
        public int AdditionalSetting
        {
            get
            {
                return this.additionalSetting;
            }
            set
            {
                this.additionalSetting = value;
            }
        }
        /// <summary>
        /// Only RetryCount gets a default; the strings start null, which the sender's IsNullOrEmpty
        /// checks treat the same as empty.
        /// </summary>
        public ReportSenderConfiguration()
        {
            this.RetryCount = tlqbmv.cxgscu(5);
        }
    }
}
