using System;
using System.Collections.Generic;
using System.Collections;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Utility methods.
    /// </summary>
    internal static class BitListUtils
    {
        public static readonly int Value1;

        public static readonly int FormatModulus;

        public static readonly int Value3;

        public static readonly int Value4;

        public static readonly int Value5;

        public static readonly int Value6;

        public static readonly int Value7;

        public static readonly int Value8;

        private static readonly int[] EmptyResult;

        public static readonly int[] FormatInfoCodes;

        private static readonly int[] FormatCorrections;

        /// <summary>
        /// Converts the bits to an integer value.
        /// </summary>
        /// <param name="value">The bits.</param>
        /// <returns>The integer value.</returns>
        [Obsolete]
        public static int ConvertToInt(int[] value)
        {
            return InternalHelper.ConvertToInt(value);
        }

        /// <summary>
        /// Converts the specified BitList to the integer array considering that it's a list of bits (0-1)
        /// </summary>
        /// <param name="bitList">The bitlist.</param>
        /// <returns></returns>
        public static int[] ConvertToIntArray(ICollection<int> bitList)
        {
            if (bitList == null || bitList.Count == 0)
            {
                return EmptyResult;
            }

            int[] convertedArray = new int[bitList.Count];
            int n = 0;
            foreach (int item in bitList)
            {
                convertedArray[n++] = item;
            }

            return convertedArray;
        }

        /// <summary>
        /// Calculates the format error correction for the format info
        /// </summary>
        /// <param name="formatInfo">The format info has to be 15 bit long</param>
        /// <returns></returns>
        public static int CalculateFormatErrorTransform(long formatInfo)
        {
            int mask = (int)(formatInfo & 0x7fff);

            int formatErrorCorrectionBits = Array.BinarySearch(FormatInfoCodes, mask);

            if (formatErrorCorrectionBits < 0)
            {
                return -1;
            }

            return (FormatCorrections[formatErrorCorrectionBits] - 1) % FormatModulus;
        }
    }
}
