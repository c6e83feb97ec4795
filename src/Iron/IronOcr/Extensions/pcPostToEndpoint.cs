using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Posts messages to a JSON endpoint with an authorization token in the header and reports whether the post succeeded
    /// </summary>
    internal sealed class pcPostToEndpoint : pcBase
    {
        private static object synclock = new object();
        private static pcPostToEndpoint Instance;
        private pcPostToEndpointConfiguration _configuration;
        public event EventHandler<pcPostToEndpointEventArgs> Preview;
        public event EventHandler<OnPostingToEndpointErrorEventArgs> Error;

        public static pcPostToEndpoint Current
        {
            get
            {
                return Instance;
            }
        }

        public pcPostToEndpointConfiguration Configuration
        {
            get
            {
                return this._configuration;
            }
        }

        public static pcPostToEndpoint Create(pcPostToEndpointConfiguration configuration)
        {
            lock (synclock)
            {
                if (Instance == null)
                {
                    Instance = new pcPostToEndpoint(configuration);
                }
            }
            return Instance;
        }

        internal pcPostToEndpoint(pcPostToEndpointConfiguration configuration)
        {
            // validate cannot be null
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            this._configuration = configuration;
        }

        /// <summary>
        /// Post the message to the configured endpoint with the token in the header
        /// </summary>
        /// <param name="message">The message</param>
        /// <returns><c>true</c> if http status code is 200 <c>false</c> otherwise</returns>
        public bool Post(pcException message)
        {
            // nothing can be sent without both an endpoint and an access token
            if (!this.isConfigurationValid())
            {
                return false;
            }

            // a preview subscriber can cancel the post
            if (OnPreview(message))
            {
                return false;
            }

            Exception exception = null;
            try
            {
                // don't believe it needs to be serialzied but just incase
                message.stepSerialize();
                var retryCount = this._configuration.RetryCount;
                // loop while retryCount > 0
                do
                {
                    try
                    {
                        var response = this.createRequest(message).GetResponse() as HttpWebResponse;
                        if (response != null)
                        {
                            return response.StatusCode == HttpStatusCode.OK;
                        }
                    }
                    catch (WebException errMsg)
                    {
                        exception = errMsg;
                        switch (errMsg.Status)
                        {
                            // request failed on client's side
                            case WebExceptionStatus.ConnectionClosed:
                            case WebExceptionStatus.ConnectFailure:
                            case WebExceptionStatus.KeepAliveFailure:
                            case WebExceptionStatus.NameResolutionFailure:
                            case WebExceptionStatus.ProxyNameResolutionFailure:
                            case WebExceptionStatus.RequestCanceled:
                            case WebExceptionStatus.SendFailure:
                            case WebExceptionStatus.Timeout:
                                break;
                            // server answered with an error status
                            case WebExceptionStatus.ProtocolError:
                                if (errMsg.Response is HttpWebResponse)
                                {
                                    switch ((errMsg.Response as HttpWebResponse).StatusCode)
                                    {
                                        // request failed due to authorization exception
                                        case HttpStatusCode.Unauthorized:
                                            return false;
                                    }
                                }
                                break;
                            case WebExceptionStatus.Success: // request retrieved a valid HttpWebResponse code
                            case WebExceptionStatus.ReceiveFailure: // request couldn't read entire response from server
                            case WebExceptionStatus.ServerProtocolViolation: // server sent back a response we couldn't read
                            case WebExceptionStatus.SecureChannelFailure:
                            case WebExceptionStatus.TrustFailure:
                            case WebExceptionStatus.PipelineFailure: // pipelined request returned incomplete response
                            case WebExceptionStatus.Pending:
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        exception = exc;
                        return false;
                    }
                } while (retryCount-- > 0);
            }
            finally
            {
                OnError(message, exception);
            }
            return false;
        }

        private bool OnPreview(pcException message)
        {
            var preview = new pcPostToEndpointEventArgs(message);
            var handler = Preview;
            if (handler != null)
            {
                handler(this, preview);
            }
            return preview.Cancel;
        }

        private void OnError(pcException message, Exception exception)
        {
            var handler = Error;
            if (handler != null)
            {
                handler(this, new OnPostingToEndpointErrorEventArgs(message, exception));
            }
        }
            
        private bool isConfigurationValid()
        {
            // the http endpoint and the access token must both be set
            if (!string.IsNullOrEmpty(this._configuration.Endpoint))
            {
                return !string.IsNullOrEmpty(this._configuration.AccessToken);
            }
            return false;
        }

        private HttpWebRequest createRequest(pcException ex)
        {
            var request = (HttpWebRequest)WebRequest.Create(this._configuration.Endpoint);
            request.Method = WebRequestMethods.Http.Post;
            if (!string.IsNullOrEmpty(this._configuration.AccessToken))
            {
                // token in header for authenticatation
                var mything = generateTokenDateHash();
                request.Headers.Add("Authorization", "Basic " + mything);
            }
            if (!string.IsNullOrEmpty(this._configuration.JsonContentTypeHeader))
            {
                // required header
                request.Headers.Add("Content-Type", this._configuration.JsonContentTypeHeader);
            }
            request.ContentType = "application/json"; // required to send to endpoint

            // create body to send
            byte[] data = Encoding.UTF8.GetBytes(ex.Json);
            request.ContentLength = data.Length;
            var stream = request.GetRequestStream();
            try
            {
                stream.Write(data, 0, data.Length);
                stream.Flush();
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
            return request;
        }

        /// <summary>
        /// token has to have format key:data:hash so it can be compared in API
        /// </summary>
        private string generateTokenDateHash()
        {
            var key = this._configuration.AccessToken;

            // generate random bytes - 8 bytes
            var randomBytes = new byte[8];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }

            // generate timestamp - 8 bytes
            // Jan 1st, 1970 0:0:0:0z - start of unix/linux epoch
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            var elapsedTimeSinceEpoch = DateTime.UtcNow - epoch;
            
            // the server API needs an epoch in seconds as a 64-bit unsigned number
            var timestampBytes = BitConverter.GetBytes(Convert.ToUInt64(elapsedTimeSinceEpoch.TotalSeconds));

            // create a 128 bit number byte array of LSB 64-bits random and MSB 64-bits elapsedSeconds since unix epoch
            byte[] hashingData = new byte[16];
            randomBytes.CopyTo(hashingData, 0);
            timestampBytes.CopyTo(hashingData, 8);

            // generate a SHA1 key using the shared access key
            pcSHA1 sha1 = new pcSHA1(this._configuration.SharedAccessKey);

            // validate API will hash random and timestamp and check result matches this sttring
            var hashedBytes = sha1.Compute(hashingData, 0, 16);

            return string.Format("{0}:{1}:{2}",
                                 key, Convert.ToBase64String(hashingData), Convert.ToBase64String(hashedBytes));
        }
    }
}
