/*
 * Static helpers: resolving a per-user data folder, string search and replace utilities, and AES
 * encryption of strings. wjsjsf builds a folder under local application data, or under the temp
 * path when that root is read-only, and creates it if needed. When creation fails, it returns the
 * bare temp path. wjsjsn and wjsjsp form a pair: encryption writes a fresh IV ahead of the
 * ciphertext, and decryption reads it back from the front of the same buffer. Both use the key in
 * ochvbv, and wjsjso and wjsjsq wrap them in Base64.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using EvtaLiaware;
using EvtaLiaware.Exceptions;
using System.Linq;


namespace Iron.Ocr.Extensions
{
    internal static class xjirof
    {
        /// <summary>
        /// Base64 text decoded into the AES key by both encryption and decryption, so a round trip
        /// needs the same value on both sides.
        /// </summary>
        private static readonly string ochvbv = xjirwl.pdciqh(34782);
        private static readonly string ochvbw = xjirwl.pdciqh(34665);

        public static string wjsjsf(List<string> ruqxxr)
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // The read-only test runs only when the root exists; otherwise the root is combined as
            // is and creation below may fail.
            if (Directory.Exists(path))
            {
                var isRestrictedFolder = (File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
                if (isRestrictedFolder)
                {
                    Logger.Log(xjirwl.pdciqh(36130) + path + xjirwl.pdciqh(33534), ConsoleColor.Yellow);
                    path = Path.GetTempPath();
                    Logger.Log(xjirwl.pdciqh(33485) + path + xjirwl.pdciqh(33406), ConsoleColor.Yellow);
                }
            }

            var folder = Path.Combine(path, ochvbw);
            // Segments are appended in list order, so ["a","b"] yields root/ochvbw/a/b.
            foreach (string s in ruqxxr)
            {
                folder = Path.Combine(folder, s);
            }
            if (Directory.Exists(folder))
            {
                return folder;
            }
            try
            {
                Directory.CreateDirectory(folder);
                Logger.Log(xjirwl.pdciqh(33344) + folder + xjirwl.pdciqh(33406), ConsoleColor.Yellow);
                return folder;
            }
            catch (Exception e)
            {
                Logger.Log(xjirwl.pdciqh(33764) + folder + xjirwl.pdciqh(33681) + e.Message + xjirwl.pdciqh(33406), ConsoleColor.Yellow);
                // The fallback is the temp root itself, not a subfolder, so callers cannot assume
                // the requested segments exist.
                return Path.GetTempPath();
            }
        }

        public static string wjsjsg(string ruqxxr)
        {
            return wjsjsf(new List<string> { ruqxxr });
        }

        public static bool wjsjsi(string ruqxxr)
        {
            if (ruqxxr.wjsjsm(xjirwl.pdciqh(34760) +
            xjirwl.pdciqh(34698) +
                    xjirwl.pdciqh(34388) +
                    xjirwl.pdciqh(31907) +
                    xjirwl.pdciqh(34699) +
                    xjirwl.pdciqh(34612) +
                    xjirwl.pdciqh(34615) +
                    xjirwl.pdciqh(34710) +
                    xjirwl.pdciqh(34589) +
                    xjirwl.pdciqh(34609) +
                    xjirwl.pdciqh(32307) +
                    xjirwl.pdciqh(34536) +
                    xjirwl.pdciqh(32722) +
                    xjirwl.pdciqh(34475) +
                    xjirwl.pdciqh(32312) +
                    xjirwl.pdciqh(34507), System.StringComparison.InvariantCultureIgnoreCase))
            {
                return xjirwm.pdciqk(1) != 0;
            }

            return ruqxxr.wjsjsm(xjirwl.pdciqh(34445) +
                 xjirwl.pdciqh(30935) +
                    xjirwl.pdciqh(31338), System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static string wjsjsj(string ruqxxr, string ruqxxs, string ruqxxt)
        {

            // This search uses a culture-aware invariant comparison rather than an ordinal one.
            // The replacement is spliced in at that single found position, and later occurrences
            // stay untouched.
            int index = ruqxxr.IndexOf(ruqxxs, System.StringComparison.InvariantCulture);
            if (index >= xjirwm.pdciqk(0))
                return ruqxxr.Substring(xjirwm.pdciqk(0), index) + ruqxxt + ruqxxr.Substring(index + ruqxxs.Length);

            return ruqxxr;
        }


        public static string wjsjsk(this string ruqxxr)
        {
            return ruqxxr.ToUpperInvariant().Trim().Replace(xjirwl.pdciqh(34442), xjirwl.pdciqh(34386));
        }

        public static string wjsjsl(double ruqxxr)
        {
            // BitConverter yields the bytes in the machine's byte order before they go to
            // fbioszw.uqoipsw.
            return fbioszw.uqoipsw(BitConverter.GetBytes(ruqxxr), xjirwm.pdciqk(0) != 0);
        }

        public static bool wjsjsm(
this string ruqxxr,
            string ruqxxs,
            StringComparison ruqxxt)
        {
            // A null search text throws ArgumentNullException, while a null receiver fails on the
            // IndexOf call instead.
            if (ruqxxs == null)
                throw new System.ArgumentNullException(xjirwl.pdciqh(34388));
            return (ruqxxr.IndexOf(ruqxxs, ruqxxt) == -xjirwm.pdciqk(1)) == (xjirwm.pdciqk(0) != 0);
        }

        public static byte[] wjsjsn(string ruqxxr)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(ochvbv);
                // A new random IV on every call means the same input encrypts to different bytes
                // each time.
                aes.GenerateIV();
                var iv = aes.IV;

                using (var ms = new MemoryStream())
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var inputBytes = Encoding.UTF8.GetBytes(ruqxxr);
                    cs.Write(inputBytes, xjirwm.pdciqk(0), inputBytes.Length);
                    // The final block must be flushed before reading the stream, or the padded
                    // last block is missing from the output.
                    cs.FlushFinalBlock();

                    //combined stores IV+ENCRYPTED STRING
                    var combined = new byte[iv.Length + ms.ToArray().Length];
                    Array.Copy(iv, combined, iv.Length);
                    Array.Copy(ms.ToArray(), xjirwm.pdciqk(0), combined, iv.Length, ms.ToArray().Length);

                    return combined;
                }
            }
        }

        public static string wjsjso(string ruqxxr)
        {
            return Convert.ToBase64String(wjsjsn(ruqxxr));
        }

        public static string wjsjsp(
            byte[] ruqxxr)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(ochvbv);

                // The IV length comes from the block size; everything after it is ciphertext. A
                // buffer shorter than the IV gives a negative array length and throws.
                byte[] iv = new byte[aes.BlockSize / xjirwm.pdciqk(10)];
                byte[] strBytes = new byte[ruqxxr.Length - iv.Length];

                Array.Copy(ruqxxr, iv, iv.Length);
                Array.Copy(ruqxxr, iv.Length, strBytes, xjirwm.pdciqk(0), strBytes.Length);

                aes.IV = iv;

                using (MemoryStream memStream = new MemoryStream(strBytes))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (StreamReader reader = new StreamReader(cryptoStream))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
        }

        public static string wjsjsq(string ruqxxr)
        {
            return wjsjsp(Convert.FromBase64String(ruqxxr));
        }

        public static string wjsjsr(
            this string ruqxxr, Dictionary<string, string> ruqxxs)
        {
            foreach (var item in ruqxxs)
            {
                // Replacements run in dictionary enumeration order, each on the previous result,
                // so a later key can match text that an earlier value inserted.
                ruqxxr = ruqxxr.Replace(item.Key, item.Value);
            }
            return ruqxxr;
        }

        public static string wjsjss(string ruqxxr)
        {
            // Returns one text when the input lacks it anywhere, another when the input contains
            // it but does not end with it, and an empty string otherwise.
            if (!ruqxxr.Contains(xjirwl.pdciqh(34778)))
                return xjirwl.pdciqh(34778);
            if (!ruqxxr.EndsWith(xjirwl.pdciqh(34778)))
                return xjirwl.pdciqh(34780);

            return "";
        }




    }
}
