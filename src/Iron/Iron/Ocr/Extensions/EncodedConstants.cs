/*
 * Loads numeric constants from an embedded assembly resource into four typed arrays on first use
 * and returns them by index; it also rebuilds typed arrays from byte blobs. The resource name
 * comes from DecodeResourceName, and the resource stream goes through rdlfrs.ifhtpd. PreProcess
 * then reads four sections in the fixed order int, long, float, double, each a keyed count
 * followed by its values. GetInt32, GetInt64, GetSingle and GetDouble all index into the one
 * shared ConstantTable instance, so whichever runs first performs the whole load. ToArray reads a
 * separate blob laid out as a type name, a keyed length, an element code and the elements.
 */
using System;
using System.Reflection;
using System.IO;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Class for internal use only
    /// </summary>
    internal class EncodedConstants
    {
        private sealed class ConstantTable
        {
            /// <summary>
            /// Each count and each int or long value is stored XORed with its key, and XOR with the
            /// same key restores it; float and double values are read with no key applied.
            /// </summary>
            private const int IntCountKey = 0x6499ED47;
            private const int IntValueKey = 0x17815BEE;
            private const int LongCountKey = 1653954779;
            private const long LongValueKey = 331264044L;
            private const int FloatCountKey = 129655897;
            private const int DoubleCountKey = 317439666;
            private const int ArrayLengthKey = 949546514;

            /// <summary>
            /// Must stay above Instance: static initializers run in textual order, and the
            /// constructor calls this delegate, so moving it below Instance would leave it null at
            /// that point.
            /// </summary>
            private static readonly ResourceNameDecoder NameDecoder = DecodeResourceName;
            public static readonly ConstantTable Instance = new ConstantTable();

            /// <summary>
            /// A section whose decoded count is zero or negative leaves its array null, so any
            /// later Get call for that type has no array to index.
            /// </summary>
            internal int[] intData;
            internal long[] longData;
            internal float[] floatData;
            internal double[] doubleData;

            private ConstantTable()
            {
                using (var stream = rdlfrs.ifhtpd(typeof(ConstantTable).GetTypeInfo().Assembly.GetManifestResourceStream(NameDecoder())))
                {
                    PreProcess(stream);
                }
            }

            /// <summary>
            /// The sections must be read in exactly this order, because each count sits directly
            /// after the previous section's last value.
            /// </summary>
            private void PreProcess(System.IO.Stream main)
            {
                int count;

                using (BinaryReader reader = new BinaryReader(main))
                {
                    count = reader.ReadInt32() ^ IntCountKey;
                    if (count > 0)
                    {
                        intData = new int[count];
                        // Fills from the last index down, so the stream holds each array in
                        // reverse: with count 3 the values go to indices 2, 1 and 0.
                        while (--count >= 0)
                        {
                            intData[count] = reader.ReadInt32() ^ IntValueKey;
                        }
                    }

                    count = reader.ReadInt32() ^ LongCountKey;
                    if (count > 0)
                    {
                        longData = new long[count];
                        while (--count >= 0)
                        {
                            longData[count] = reader.ReadInt64() ^ LongValueKey;
                        }
                    }

                    count = reader.ReadInt32() ^ FloatCountKey;
                    if (count > 0)
                    {
                        floatData = new float[count];
                        while (--count >= 0)
                        {
                            floatData[count] = reader.ReadSingle();
                        }
                    }

                    count = reader.ReadInt32() ^ DoubleCountKey;
                    if (count > 0)
                    {
                        doubleData = new double[count];
                        while (--count >= 0)
                        {
                            doubleData[count] = reader.ReadDouble();
                        }
                    }
                }
            }

            /// <summary>
            /// Element code 1 returns a byte array and code 2 a char array, both read directly from
            /// the stream; any other code builds an array of the named type and fills it element by
            /// element. The type name is resolved before the code is checked, so a name that does
            /// not resolve throws for every code.
            /// </summary>
            internal static Array ReadArray(MemoryStream memoryStream)
            {
                using (BinaryReader reader = new BinaryReader(memoryStream))
                {
                    string aName = reader.ReadString();
                    int aLength = reader.ReadInt32() ^ ArrayLengthKey;
                    byte aElementType = reader.ReadByte();
                    Type aType = Type.GetType(aName, true);
                    if (aElementType == 1)
                    {
                        byte[] bytes = new byte[aLength];
                        reader.Read(bytes, 0, aLength);
                        return bytes;
                    }
                    if (aElementType == 2)
                        return reader.ReadChars(aLength);
                    else
                    {
                        Array anArray = Array.CreateInstance(aType, aLength);
                        FillArray(aElementType, anArray, aLength, reader);
                        return anArray;
                    }
                }
            }

            /// <summary>
            /// Codes 3 to 13 each select one BinaryReader call, so the blob must hold aLength
            /// values of that exact width. Any other code throws InvalidOperationException on the
            /// first element, and with aLength 0 nothing is read.
            /// </summary>
            private static void FillArray(byte aType, Array anArray, int aLength, BinaryReader reader)
            {
                object boxedValue = null;
                for (int i = 0; i < aLength; ++i)
                {
                    switch (aType)
                    {
                        case 3:
                            boxedValue = reader.ReadBoolean();
                            break;
                        case 4:
                            boxedValue = reader.ReadDouble();
                            break;
                        case 5:
                            boxedValue = reader.ReadInt16();
                            break;
                        case 6:
                            boxedValue = reader.ReadInt32();
                            break;
                        case 7:
                            boxedValue = reader.ReadInt64();
                            break;
                        case 8:
                            boxedValue = reader.ReadSByte();
                            break;
                        case 9:
                            boxedValue = reader.ReadSingle();
                            break;
                        case 10:
                            boxedValue = reader.ReadUInt16();
                            break;
                        case 11:
                            boxedValue = reader.ReadUInt32();
                            break;
                        case 12:
                            boxedValue = reader.ReadUInt64();
                            break;
                        case 13:
                            boxedValue = reader.ReadDecimal();
                            break;
                        default:
                            throw new InvalidOperationException();
                    }
                    anArray.SetValue(boxedValue, i);
                }
            }
        }

        /// <summary>
        /// The index must lie within the int section's decoded count.
        /// </summary>
        public static int GetInt32(int index)
        {
            return ConstantTable.Instance.intData[index];
        }

        public static long GetInt64(int index)
        {
            return ConstantTable.Instance.longData[index];
        }

        public static float GetSingle(int index)
        {
            return ConstantTable.Instance.floatData[index];
        }

        public static double GetDouble(int index)
        {
            return ConstantTable.Instance.doubleData[index];
        }

        /// <summary>
        /// The blob passes through rdlfrs.ifhtpd before parsing, and the stream is disposed once
        /// ReadArray returns.
        /// </summary>
        public static Array ToArray(byte[] data)
        {
            using (MemoryStream input = rdlfrs.ifhtpd(new MemoryStream(data)))
                return ConstantTable.ReadArray(input);
        }

        /// <summary>
        /// Each character is XORed with 138 to form the manifest resource name that the
        /// ConstantTable constructor opens.
        /// </summary>
        public static string DecodeResourceName()
        {
            char[] chars = "Ïþçð".ToCharArray();
            int index = chars.Length;
            while (--index >= 0)
            {
                chars[index] = (char)(chars[index] ^ 138);
            }
            return new string(chars);
        }

        private delegate string ResourceNameDecoder();
    }
}
