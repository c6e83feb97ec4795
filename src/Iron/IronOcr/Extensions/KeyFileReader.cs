/*
 * Loads a single usable key object from text, either from a file path or from a caller's stream,
 * by feeding a TextReader to an iodcnk parser. Read pulls items until the parser returns null,
 * keeping the last iodcut item but stopping at the first iodcuu item, which takes priority. The
 * winning item is converted by runtime type, into an iodclx.rghmon result via an iodcrf encoder or
 * into an iodcma. Any other type raises NotSupportedException, and finding neither item raises
 * InvalidOperationException.
 */
using System;
using System.IO;
namespace IronOcr.Extensions
{
    internal static class KeyFileReader
    {
        /// <summary>
        /// If File.OpenRead throws, it does so before the try block, so there is no reader to
        /// dispose; otherwise disposing the reader also closes the file.
        /// </summary>
        public static iodcnb ReadFromFile(string path)
        {
            StreamReader fileReader = new StreamReader(File.OpenRead(path));
            try
            {
                return Read(fileReader);
            }
            finally
            {
                if (fileReader != null)
                {
                    ((IDisposable)fileReader).Dispose();
                }
            }
        }
        /// <summary>
        /// The StreamReader is built without a leave-open option, so disposing it also closes the
        /// caller's stream and it cannot be reused afterwards.
        /// </summary>
        public static iodcnb ReadFromStream(Stream stream)
        {
            StreamReader streamReader = new StreamReader(stream);
            try
            {
                return Read(streamReader);
            }
            finally
            {
                if (streamReader != null)
                {
                    ((IDisposable)streamReader).Dispose();
                }
            }
        }
        private static iodcnb Read(TextReader textReader)
        {
            iodcut key = null;
            iodcuu keyPair = null;
            iodcnk parser = new iodcnk(textReader);
            // Items of other types are skipped, a later iodcut replaces an earlier one, and the
            // first iodcuu ends the scan, so nothing after it is read.
            object item = parser.jjfjtj();
            while (item != null)
            {
                if (item is iodcut)
                {
                    key = (iodcut)item;
                }
                else if (item is iodcuu)
                {
                    keyPair = (iodcuu)item;
                    break;
                }
                item = parser.jjfjtj();
            }
            if (keyPair != null)
            {
                // Both parts must match for this branch; if only one does, control falls to the
                // single-part checks below, which test pbfttd for iodcwb first and then pbfttc for
                // iodcwa.
                if (keyPair.pbfttd is iodcwg && keyPair.pbfttc is iodcwh)
                {
                    iodcrf encoder = new iodcrf();
                    iodcwg publicKey = (iodcwg)keyPair.pbfttd;
                    string publicText = encoder.nfwqar(publicKey.kgiktu.bkhjnz());
                    iodcwh privateKey = (iodcwh)keyPair.pbfttc;
                    return iodclx.rghmon(encoder.nfwqar(privateKey.ywrlxs.trwjra()), publicText);
                }
                if (keyPair.pbfttd is iodcwb)
                {
                    return new iodcma(new iodcma.lwdkhy((iodcwb)keyPair.pbfttd));
                }
                if (keyPair.pbfttc is iodcwa)
                {
                    return new iodcma(new iodcma.lwdkhy((iodcwa)keyPair.pbfttc));
                }
                throw new NotSupportedException(ioddbf.ucsqxp(iodiio.agynar("", 62303), iodiil.agynah(666)));
            }
            // This point is reached only when no iodcuu item was found, so the last iodcut seen
            // decides the result.
            if (key == null)
            {
                throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 57503), iodiil.agynah(665)));
            }
            if (key is iodcwh)
            {
                iodcrf encoder = new iodcrf();
                iodcwh privateKey = (iodcwh)key;
                // This passes null as the second argument, where the iodcuu branch passes
                // publicText.
                return iodclx.rghmon(encoder.nfwqar(privateKey.ywrlxs.trwjra()), null);
            }
            if (key is iodcwa)
            {
                return new iodcma(new iodcma.lwdkhy((iodcwa)key));
            }
            throw new NotSupportedException(ioddbf.ucsqxp(iodiio.agynar("", 62303), iodiil.agynah(666)));
        }
    }
}
