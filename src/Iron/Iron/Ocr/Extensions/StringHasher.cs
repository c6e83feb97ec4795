using System;
using System.Text;

/// <summary>
/// A string hashing algorithm separates the data into chunks and processes them one at a time, 
/// continuously mutating the chunk and using the result of the last chunk as a "seed" for the next, 
/// ending with a single number result from the last chunk as the return value.
/// </summary>
namespace Iron.Ocr.Extensions
{
    internal static class StringHasher
    {
        /// <summary>
        /// This hashing algorithm works backwards across the input string when mutating chunks. 
        /// </summary>
        /// <param name="str"></param>
        /// <returns>
        /// The hash for a given string as a Base32 Encoded String.
        /// </returns>
        public static string GetHashString(string str)
        {
            ulong r = (ulong)HashSeeds.Get(2);

            for (int i = 0; i < str.Length; i++)
            {
                r += str[str.Length - 1 - i];

                r *= (ulong)HashSeeds.Get(3);
            }

            return Base32Encoding.ReturnString(BitConverter.GetBytes(r)).Substring(0, 8);
        }

        /// <summary>
        /// Adds the first seed before each character and returns the Base32 form.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="seeds"></param>
        /// <returns></returns>
        public static string GetSeededHash(string str, int[] seeds)
        {
            ulong r = (ulong)HashSeeds.Get(8);

            for (int i = 0; i < str.Length; i++)
            {
                r += (ulong)seeds[0];

                r += str[i];

                r *= (ulong)HashSeeds.Get(9);
            }

            return Base32Encoding.ReturnString(BitConverter.GetBytes(r)).Substring(0, 8);

        }

        /// <summary>
        /// Hashes forwards and mixes the second seed into the result with XOR.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="seeds"></param>
        /// <returns></returns>
        public static string GetXorHash(string str, int[] seeds)
        {
            ulong r = (ulong)HashSeeds.Get(0);

            for (int i = 0; i < str.Length; i++)
            {
                r += str[i];

                r *= (ulong)HashSeeds.Get(1);
            }

            return Base32Encoding.ReturnString(BitConverter.GetBytes(r ^ (ulong)seeds[1])).Substring(0, 8);
        }

        /// <summary>
        /// Hashes forwards and returns a 36 character digit string.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetDigitHash(string str)
        {
            var r = (ulong)HashSeeds.Get(4);

            for (int i = 0; i < str.Length; i++)
            {
                r += str[i];

                r *= (ulong)HashSeeds.Get(5);
            }


            return (r.ToString("G") + "0000000000000000000000000000000000").Substring(0, 36);

        }

        /// <summary>
        /// Starts from the fourth seed and returns a 9 character digit string.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="seeds"></param>
        /// <returns></returns>
        public static string GetSeededDigitHash(string str, int[] seeds)
        {
            var r = (ulong)HashSeeds.Get(6) + (ulong)seeds[3];

            for (int i = 0; i < str.Length; i++)
            {
                r += str[i];

                r *= (ulong)HashSeeds.Get(7);
            }

            return (r.ToString("G") + "000000000").Substring(0, 9);
        }

        /// <summary>
        /// Starts from the fourth seed less the first and returns the Base32 form.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="seeds"></param>
        /// <returns></returns>
        public static string GetOffsetHash(string str, int[] seeds)
        {
            var r = (ulong)HashSeeds.Get(6) + (ulong)seeds[3] - (ulong)seeds[0];

            for (int i = 0; i < str.Length; i++)
            {
                r += str[i];
                r *= (ulong)HashSeeds.Get(10);
            }

            return Base32Encoding.ReturnString(BitConverter.GetBytes(r)).Substring(0, 8);
        }

        /// <summary>
        /// Hashes backwards, skipping positions chosen by the second seed, and returns an integer.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="seeds"></param>
        /// <returns></returns>
        public static int GetIntHash(string str, int[] seeds)
        {
            var r = (ulong)HashSeeds.Get(11);

            for (int i = 0; i < str.Length; i += 1)
            {
                i += i % seeds[1] == 0 ? 1 : 0;
                if (i >= str.Length) break;
                r += str[str.Length - 1 - i];
                r *= (ulong)HashSeeds.Get(12);
            }

            return Math.Abs((int)r);
        }

    }
}
