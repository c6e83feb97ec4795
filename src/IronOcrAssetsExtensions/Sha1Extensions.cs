/*
 * Each method turns a string or byte-array key into a derived byte array with ComputeHash, then
 * passes the text and that array to one shared tlpyxj instance: rwhraj for Encrypt and rwhrak for
 * Decrypt. String keys are encoded as UTF-8 first, so equal strings always give equal bytes.
 * Overloads that take tlpyys pass it on unchanged.
 */
using System;
using System.Text;
namespace IronOcr.Assets.Extensions
{
    internal static class Sha1Extensions
    {
        public static string Encrypt(this string text, string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("ZmlsZQ==");
            }
            byte[] hash = ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            return cipher.rwhraj(text, hash);
        }
        public static string Encrypt(this string text, string key, tlpyys options)
        {
            if (key == null)
            {
                throw new ArgumentNullException("ZmlsZQ==");
            }
            byte[] hash = ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            return cipher.rwhraj(text, hash, options);
        }
        public static string Decrypt(this string text, string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("ZmlsZQ==");
            }
            byte[] hash = ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            return cipher.rwhrak(text, hash);
        }
        public static string Decrypt(this string text, string key, tlpyys options)
        {
            if (key == null)
            {
                throw new ArgumentNullException("ZmlsZQ==");
            }
            byte[] hash = ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            return cipher.rwhrak(text, hash, options);
        }
        /// <summary>
        /// Byte-array keys skip text encoding and go straight to ComputeHash.
        /// </summary>
        public static string Encrypt(this string text, byte[] key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("ZmlsZQ==");
            }
            return cipher.rwhraj(text, ComputeHash(key));
        }
        public static string Decrypt(this string text, byte[] key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("ZmlsZQ==");
            }
            return cipher.rwhrak(text, ComputeHash(key));
        }
        /// <summary>
        /// Creates a tlpyza with argument 0, feeds it the whole array from offset 0 and returns its
        /// xnkefx. Nothing here checks data for null, so callers do that before calling.
        /// </summary>
        internal static byte[] ComputeHash(byte[] data)
        {
            var a = new tlpyza(0);
            a.jpigkh(data, 0, data.Length);
            return a.xnkefx;
        }
        /// <summary>
        /// A single instance serves every call in this class.
        /// </summary>
        private static tlpyxj cipher = new tlpyxj();
    }
} //namespace
