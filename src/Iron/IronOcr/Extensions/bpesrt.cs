/*
 * Checks a zip entry's encryption and compression codes, sets up decryption for extraction, builds
 * a contained output path and reads the entry's local extra field. Before decryption starts,
 * SetupCryptoForExtract moves ijjkvg back from ijjkvh so that the crypto builders read from there.
 * PrepareOutputDirectory resolves ijjkud under the base directory and uses IsWithinDirectory to
 * reject escaping paths. ReadExtraField saves the stream position and restores it afterwards, so
 * callers keep their place.
 */
using System;
using System.IO;
using Ionic.Zip;

namespace IronOcr.Extensions
{
    internal sealed partial class bpesrt
    {
        /// <summary>
        /// Accepted codes return quietly; any other code throws, naming the algorithm through
        /// lopgsx when unsupportedAlgorithmId is nonzero, otherwise showing the raw encryption
        /// value.
        /// </summary>
        private static void ValidateEncryption(bpesqx encryption, string entryName, uint unsupportedAlgorithmId)
        {
            if ((int)encryption == bpeusp.vskuhm(0))
                return;

            if ((int)encryption == bpeusp.vskuhm(3) || (int)encryption == 0 || (int)encryption == bpeusp.vskuhm(4))
                return;

            if (unsupportedAlgorithmId != 0u)
                throw new ZipException(string.Format(bpeuss.vskuhw("", 58492), entryName, lopgsx(unsupportedAlgorithmId)));

            throw new ZipException(string.Format(bpeuss.vskuhw("", 63568), entryName, (int)encryption));
        }

        /// <summary>
        /// Zero and two looked-up method codes pass; anything else throws with the entry name, the
        /// method and the archive name.
        /// </summary>
        private static void ValidateCompression(short compressionMethod, string entryName, string archiveName)
        {
            if (compressionMethod == 0)
                return;

            if (compressionMethod == bpeusp.vskuhm(91) || compressionMethod == bpeusp.vskuhm(17))
                return;

            throw new ZipException(string.Format(bpeuss.vskuhw("", 57931), entryName, compressionMethod, archiveName));
        }

        /// <summary>
        /// A vkfcaa of zero needs no crypto; codes outside the handled branches also return without
        /// setting anything up.
        /// </summary>
        private void SetupCryptoForExtract(string password)
        {
            if ((int)vkfcaa == 0)
                return;

            if ((int)vkfcaa == bpeusp.vskuhm(0))
            {
                if (password == null)
                    throw new ZipException(bpeuss.vskuhw("", 62766));

                ijjkvg.Seek(ijjkvh - bpeusp.vskuhm(91), (SeekOrigin)bpeusp.vskuhm(2));
                vkfbyb = bpesrq.ylowke(password, this);
                return;
            }

            if ((int)vkfcaa != bpeusp.vskuhm(3) && (int)vkfcaa != bpeusp.vskuhm(4))
                return;

            if (password == null)
                throw new ZipException(bpeuss.vskuhw("", 62766));

            // An existing vkfbyd is reused with only its password replaced, so the stream is not
            // moved and the header is not read again.
            if (vkfbyd != null)
            {
                vkfbyd.sasinc = password;
                return;
            }

            // Both the header length and the key strength come from vkfcaa; the stream sits
            // headerLength bytes before ijjkvh so that mqfrxf, which receives ijjkvg, starts
            // reading there.
            int headerLength = lopgrq(vkfcaa);
            int keyStrength = lopgrp(vkfcaa);
            ijjkvg.Seek(ijjkvh - headerLength, (SeekOrigin)bpeusp.vskuhm(2));
            vkfbyd = bpesrn.mqfrxf(password, keyStrength, ijjkvg);
        }

        /// <summary>
        /// A file entry returns early before any directory is touched; a directory entry is created
        /// when it is missing, and lopgsw then runs on it.
        /// </summary>
        private bool PrepareOutputDirectory(string baseDir, out string outFileName)
        {
            if (baseDir == null)
                throw new ArgumentNullException(bpeuss.vskuhw("", 57814));

            string replace = ijjkud.Replace(Path.DirectorySeparatorChar, (char)bpeusp.vskuhm(134));
            string path;

            int separatorIndex = replace.IndexOf((char)bpeusp.vskuhm(136));
            if (separatorIndex == bpeusp.vskuhm(0))
            {
                path = replace.Substring(bpeusp.vskuhm(3));
            }
            else
            {
                path = replace;
            }

            if (path.StartsWith(bpeuss.vskuhw("", 61896)))
                path = path.Substring(bpeusp.vskuhm(0));

            path = bpesrl.iudmip(path);
            // When the vkfbzn.swsigt.aregqw flag is set and the path contains the marker string,
            // only the file name is kept, which flattens the entry into baseDir.
            outFileName = vkfbzn.swsigt.aregqw ? Path.Combine(baseDir, path.Contains(bpeuss.vskuhw("", 61896)) ? Path.GetFileName(path) : path) : Path.Combine(baseDir, path);
            outFileName = outFileName.Replace((char)bpeusp.vskuhm(134), Path.DirectorySeparatorChar);
            // The containment check runs before any directory is created, so a name that climbs
            // out of baseDir throws before anything is written.
            if (!IsWithinDirectory(baseDir, outFileName))
                throw new ZipException(string.Format("Entry '{0}' would be written outside the extraction directory.", ijjkud));

            if (!ijjkus && !ijjkud.EndsWith(bpeuss.vskuhw("", 61896)))
                return bpeusp.vskuhm(2) != 0;

            if (Directory.Exists(outFileName))
            {
                // For an existing directory, lopgsw is called only when ijjkux matches the
                // looked-up value.
                if ((int)ijjkux == bpeusp.vskuhm(0))
                    lopgsw(outFileName, bpeusp.vskuhm(2) != 0);

                return bpeusp.vskuhm(0) != 0;
            }

            Directory.CreateDirectory(outFileName);
            lopgsw(outFileName, bpeusp.vskuhm(2) != 0);
            return bpeusp.vskuhm(0) != 0;
        }

        /// <summary>
        /// Both paths are made absolute and given a trailing separator, so root "/tmp/out/" rejects
        /// "/tmp/outside/x/" even though "/tmp/out" is a prefix of it. An empty baseDir means the
        /// current directory, and the comparison ignores case.
        /// </summary>
        private static bool IsWithinDirectory(string baseDir, string fileName)
        {
            string separator = Path.DirectorySeparatorChar.ToString();
            string root = Path.GetFullPath(baseDir.Length == 0 ? "." : baseDir);
            if (!root.EndsWith(separator))
                root += separator;

            string full = Path.GetFullPath(fileName);
            if (!full.EndsWith(separator))
                full += separator;

            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private bool IsDirectoryName()
        {
            // A set ijjkus decides the result without looking at the name's suffix.
            if (ijjkus)
                return bpeusp.vskuhm(0) != 0;

            return ijjkud.EndsWith(bpeuss.vskuhw("", 57738));
        }

        private void ReadExtraField()
        {
            // vkfcat is raised here and lowered again by the same amount at the end.
            vkfcat += bpeusp.vskuhm(0);

            long position = ijjkvg.Position;
            ijjkvg.Seek(vkfbzq, (SeekOrigin)bpeusp.vskuhm(2));

            byte[] buffer = new byte[bpeusp.vskuhm(115)];
            ijjkvg.Read(buffer, bpeusp.vskuhm(2), buffer.Length);

            int index = bpeusp.vskuhm(102);

            byte fileNameLow = buffer[index];
            index += bpeusp.vskuhm(0);
            // Each length is built from two consecutive buffer bytes, with the second byte scaled
            // by the vskuhm(57) factor.
            short fileNameLength = (short)(fileNameLow + buffer[index] * bpeusp.vskuhm(57));
            index += bpeusp.vskuhm(0);

            byte extraFieldLow = buffer[index];
            index += bpeusp.vskuhm(0);
            short extraFieldLength = (short)(extraFieldLow + buffer[index] * bpeusp.vskuhm(57));
            index += bpeusp.vskuhm(0);

            // The seek skips the file name bytes, so lopgtm parses exactly extraFieldLength bytes
            // of the extra field before the saved position is restored.
            ijjkvg.Seek(fileNameLength, (SeekOrigin)bpeusp.vskuhm(0));
            lopgtm(ijjkvg, extraFieldLength);
            ijjkvg.Seek(position, (SeekOrigin)bpeusp.vskuhm(2));

            vkfcat -= bpeusp.vskuhm(0);
        }
    }
}
