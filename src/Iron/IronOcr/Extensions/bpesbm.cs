/*
 * Turns a text document, read from a file path or a stream, into a bpesbc. Both public entry
 * points wrap their input in a StreamReader and pass it to tanjuf. tanjuf pulls items from a
 * bpesbl parser and picks the result from what it finds. A bpesiv pair outranks any bpesiu seen
 * before it, and the member types choose between bperzy.gxyiok and a bpesab.
 */
using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Utilities for parsing documents.
    /// </summary>
    internal static class bpesbm
    {
        /// <summary>
        /// Parses a document from an input file.
        /// </summary>
        /// <param name="path">Path to the file.</param>
        public static bpesbc tanjud(string path)
        {
            // The reader owns the file stream, so disposing the reader closes the file even when
            // parsing throws.
            using (var reader = new StreamReader(File.OpenRead(path)))
            {
                return tanjuf(reader);
            }
        }

        /// <summary>
        /// Parses a document from an input stream.
        /// </summary>
        /// <param name="stream">A stream containing the document.</param>
        public static bpesbc tanjue(Stream stream)
        {
            // Disposing this StreamReader also closes the caller's stream, so the stream cannot be
            // reused after the call.
            using (var reader = new StreamReader(stream))
            {
                return tanjuf(reader);
            }
        }

        private static bpesbc tanjuf(TextReader reader)
        {
            var parser = new bpesbl(reader);
            // Only the last bpesiu read before the loop ends is kept; earlier ones are
            // overwritten.
            bpesiu single = default(bpesiu);
            bpesiv pair = default(bpesiv);

            var item = parser.ltxmkc();
            while (item != null)
            {
                if (item is bpesiu)
                {
                    single = (bpesiu)item;
                }
                else if (item is bpesiv)
                {
                    pair = (bpesiv)item;
                    // Reading stops at the first bpesiv, so later items are never pulled from the
                    // parser.
                    break;
                }
                item = parser.ltxmkc();
            }

            if (pair != null)
            {
                if (pair.axbfse is bpeskh && pair.axbfsd is bpeski)
                {
                    var converter = new bpesfg();
                    var first = (bpeskh)pair.axbfse;
                    var firstText = converter.ydwkev(first.xbywgn.exvphu());
                    var second = (bpeski)pair.axbfsd;
                    // The bpeski member's converted text is the first argument and the bpeskh
                    // member's text the second.
                    return bperzy.gxyiok(converter.ydwkev(second.wlisnu.wuwvip()), firstText);
                }
                if (pair.axbfse is bpeskc)
                {
                    return new bpesab(new bpesab.yiqcmd((bpeskc)pair.axbfse));
                }
                if (pair.axbfsd is bpeskb)
                {
                    return new bpesab(new bpesab.yiqcmd((bpeskb)pair.axbfsd));
                }
            }
            else if (single != null)
            {
                if (single is bpeski)
                {
                    var converter = new bpesfg();
                    var second = (bpeski)single;
                    return bperzy.gxyiok(converter.ydwkev(second.wlisnu.wuwvip()), null);
                }
                else if (single is bpeskb)
                {
                    return new bpesab(new bpesab.yiqcmd((bpeskb)single));
                }
            }
            else
            {
                // Reached when the parser yields no bpesiu or bpesiv item at all, including when
                // it yields null at once.
                throw new System.InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59247), bpeusp.vskuhm(463)));
            }
            // Reached when a pair or single was found but its member types match none of the cases
            // above.
            throw new System.NotSupportedException(bpespg.pyapmn(bpeuss.vskuhw("", 58031), bpeusp.vskuhm(464)));
        }
    }
}
