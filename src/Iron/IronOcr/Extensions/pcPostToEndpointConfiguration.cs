/*
 * Holds the settings pcPostToEndpoint reads; posting is skipped unless Endpoint and AccessToken
 * are both non-empty.
 */
namespace IronOcr.Extensions
{
    internal sealed class pcPostToEndpointConfiguration
    {
        public string Endpoint { get; set; }
        public string AccessToken { get; set; }
        public string JsonContentTypeHeader { get; set; }
        public int RetryCount { get; set; }
        public int SharedAccessKey { get; set; }

        /// <summary>
        /// The default of 4 allows up to five attempts, because Post sends once before its do-while
        /// loop checks and decrements the count.
        /// </summary>
        public pcPostToEndpointConfiguration()
        {
            // default retry count
            RetryCount = 4;
        }
    }
}
