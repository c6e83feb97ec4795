/*
 * Makes code-page encodings available to Encoding.GetEncoding by registering
 * CodePagesEncodingProvider in the private constructor of a singleton that is built during the
 * type's static initialization.
 */
using System;
using System.Text;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    internal sealed class vjrtyt
    {
        private vjrtyt()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// The explicit static constructor prevents early type initialization, so the first call to
        /// vxvoed or vxvoee runs registration before its GetEncoding.
        /// </summary>
        static vjrtyt()
        {
        }

        public static Encoding vxvoed(int codePage)
        {
            return Encoding.GetEncoding(codePage);
        }

        public static Encoding vxvoee(string name)
        {
            return Encoding.GetEncoding(name);
        }

        private static readonly Lazy<vjrtyt> lazyInstance = new Lazy<vjrtyt>(() => new vjrtyt(), (LazyThreadSafetyMode)vjruap.xybvfi(4));

        public static vjrtyt dtsopg
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Must stay after lazyInstance, because initializers run in text order; reading Value here
        /// forces construction during type initialization.
        /// </summary>
        private static readonly vjrtyt instance = lazyInstance.Value;
    }
}
