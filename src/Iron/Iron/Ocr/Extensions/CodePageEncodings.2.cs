/*
 * Registers the code-pages encoding provider once through a lazily built singleton, so that
 * Encoding.GetEncoding can resolve code pages beyond the built-in ones by number or by name.
 */
using System;
using System.Text;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    internal sealed class CodePageEncodings
    {
        private static readonly Lazy<CodePageEncodings> lazyInstance =
            new Lazy<CodePageEncodings>(() => new CodePageEncodings(),
                                        (LazyThreadSafetyMode) rdlfrk.ifhtmb(7));

        /// <summary>
        /// Reading lazyInstance.Value here forces the provider registration during type
        /// initialization, so either static GetEncoding overload triggers it before looking up an
        /// encoding.
        /// </summary>
        private static readonly CodePageEncodings instance = lazyInstance.Value;

        /// <summary>
        /// An explicit static constructor makes type initialization run at the first use of a
        /// static member rather than at an earlier time chosen by the runtime.
        /// </summary>
        static CodePageEncodings()
        {
        }

        private CodePageEncodings()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public static Encoding GetEncoding(int codePage)
        {
            return Encoding.GetEncoding(codePage);
        }

        public static Encoding GetEncoding(string name)
        {
            return Encoding.GetEncoding(name);
        }

        /// Gets the singleton instance of the CodePage-switching functionality.
        public static CodePageEncodings Instance => instance;
    }
}
