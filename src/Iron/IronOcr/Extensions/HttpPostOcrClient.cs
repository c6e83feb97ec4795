namespace IronOcr.Extensions
{
    using System;
    using System.IO;
    using System.Net;

    /// <summary>
    ///     Implement external Optical Character Recognition service using HTTP post.
    /// </summary>
    sealed internal partial class HttpPostOcrClient : LorvaVanClient
    {
        protected int               proto;
        protected string            url;
        protected string            user;
        protected string            pass;

        /// <summary>
        ///     Construct a new instance to access OCR service over HTTP.
        /// </summary>
        /// <param name="url">
        ///     The location of the OCR service.
        /// </param>
        public HttpPostOcrClient(string url) : this(url, null, null)
        {
        }

        /// <summary>
        ///     Construct a new instance to access OCR service over HTTP.
        /// </summary>
        /// <param name="url">
        ///     The location of the OCR service.
        /// </param>
        /// <param name="user">
        ///     The user name to access the OCR service.
        /// </param>
        /// <param name="pass">
        ///     The user password to access the OCR service.
        /// </param>
        public HttpPostOcrClient(string url, string user, string pass) : this(url, user, pass, 1)
        {
        }

        /// <summary>
        ///     Construct a new instance to access OCR service over HTTP.
        /// </summary>
        /// <param name="url">
        ///     The location of the OCR service.
        /// </param>
        /// <param name="user">
        ///     The user name to access the OCR service.
        /// </param>
        /// <param name="pass">
        ///     The user password to access the OCR service.
        /// </param>
        /// <param name="proto">
        ///     The protocol that will be used for OCR service communication.
        /// </param>
        public HttpPostOcrClient(string url, string user, string pass, int proto)
        {
            this.url   = url;
            this.user  = user;
            this.pass  = pass;
            this.proto = proto;
        }

        public byte[] Process(OcrResult result, byte[] content)
        {
            return this.PostContent(content);
        }

        public int GetProto()
        {
            return this.proto;
        }

        /// <summary>
        ///     Post a byte array to the OCR service to process the stream.
        /// </summary>
        protected internal byte[] Process(byte[] data)
        {
            var req  = (HttpWebRequest) WebRequest.Create(url);
            req.Method     = "POST";
            req.ContentType = "application/octet-stream";

            if (this.user != null) {
                if (!this.user.Equals("")) {
                    var str  = this.user + ":" + this.pass;
                    var b64     = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(str));
                    ((System.Collections.Specialized.NameValueCollection) req.Headers)["Authorization"] =
                        "Basic " + b64;
                }
            }

            var reqStream = req.GetRequestStream();
            reqStream.Write(data, 0, data.Length);
            reqStream.Dispose();

            var rsp = (HttpWebResponse) req.GetResponse();
            if ((int) rsp.StatusCode != 200) {
                throw new IOException("HTTP response: " + (int) rsp.StatusCode);
            }

            var rspStream = rsp.GetResponseStream();
            var type         = rsp.Headers["Content-Type"];
            var buf       = new byte[32];
            int len;

            var blob = new MemoryStream();
            while ((len = rspStream.Read(buf, 0, buf.Length)) > 0) {
                blob.Write(buf, 0, len);
            }
            rspStream.Dispose();
            rsp.Close();
            var r = blob.ToArray();

            if (type != null)
            {
                if (type.Equals("application/base64"))
                {
                    r = Convert.FromBase64String(System.Text.Encoding.ASCII.GetString(r));
                }
            }
            return r;
        }
    }
}
