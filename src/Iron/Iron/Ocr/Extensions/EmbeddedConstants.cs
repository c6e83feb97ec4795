/*
 * Serves numeric constants and arrays decoded from embedded data. The int, long, float and double
 * getters index into arrays held by a single ConstantTable, which is built on first use. Building
 * it reads one manifest resource, passes it through ojvtzs.wdvczl and parses four count-prefixed
 * sections in a fixed order. ReadArray works apart from that table: it passes caller-supplied
 * bytes through the same ojvtzs.wdvczl call. From the result it rebuilds a typed array out of a
 * small header and the values that follow.
 */
using System.IO;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class EmbeddedConstants
    {
        /// <summary>
        /// Indexes the shared table; an index outside the loaded array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int GetInt32(int index)
        {
            return ConstantTable.Instance.Int32Values[index];
        }

        public static long GetInt64(int index)
        {
            return ConstantTable.Instance.Int64Values[index];
        }

        public static float GetSingle(int index)
        {
            return ConstantTable.Instance.SingleValues[index];
        }

        public static double GetDouble(int index)
        {
            return ConstantTable.Instance.DoubleValues[index];
        }

        /// <summary>
        /// The stream returned by ojvtzs.wdvczl is disposed once parsing ends; the returned array
        /// does not refer to it.
        /// </summary>
        public static System.Array ReadArray(byte[] data)
        {
            using (MemoryStream memoryStream = ojvtzs.wdvczl(new MemoryStream(data)))
            {
                return ConstantTable.ReadArray(memoryStream);
            }
        }

        /// <summary>
        /// XOR-s each character of a fixed string with 140, last to first, to produce the name of
        /// the manifest resource that ConstantTable reads.
        /// </summary>
        public static string DecodeResourceName()
        {
            char[] array = "ÿàæÍë".ToCharArray();
            int num = array.Length;
            while (--num >= 0)
            {
                array[num] = (char)(array[num] ^ 140);
            }

            return new string(array);
        }

        public EmbeddedConstants()
        {
        }

        private sealed class ConstantTable
        {
            /// <summary>
            /// Runs on first access to ConstantTable, so the resource is read and parsed once per
            /// application domain; a failure here surfaces as TypeInitializationException on every
            /// later access. The delegate is assigned before Instance is created because the
            /// constructor calls it.
            /// </summary>
            static ConstantTable()
            {
                resourceName = DecodeResourceName;
                Instance = new ConstantTable();
            }

            private ConstantTable()
            {
                Stream manifestResourceStream = typeof(ConstantTable).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName());
                MemoryStream memoryStream = ojvtzs.wdvczl(manifestResourceStream);
                this.Load(memoryStream);
            }

            /// <summary>
            /// Sections must appear in this order: int, long, float, double. Each is preceded by an
            /// Int32 count XOR-ed with its own constant. Each loop fills from the last index down
            /// to zero, so the first stored value lands at the highest index: with a count of 3 the
            /// reads go to [2], [1], then [0]. Int32 and Int64 values are XOR-ed with constants;
            /// float and double values are read as stored.
            /// </summary>
            private void Load(Stream stream)
            {
                BinaryReader reader = new BinaryReader(stream);
                int num = reader.ReadInt32() ^ 1037051088;
                if (num > 0)
                {
                    this.Int32Values = new int[num];
                    while (--num >= 0)
                    {
                        this.Int32Values[num] = reader.ReadInt32() ^ 802519189;
                    }
                }

                num = reader.ReadInt32() ^ 1361026895;
                if (num > 0)
                {
                    this.Int64Values = new long[num];
                    while (--num >= 0)
                    {
                        this.Int64Values[num] = reader.ReadInt64() ^ 925101209L;
                    }
                }

                num = reader.ReadInt32() ^ 1191312934;
                if (num > 0)
                {
                    this.SingleValues = new float[num];
                    while (--num >= 0)
                    {
                        this.SingleValues[num] = reader.ReadSingle();
                    }
                }

                num = reader.ReadInt32() ^ 1534779258;
                if (num > 0)
                {
                    this.DoubleValues = new double[num];
                    while (--num >= 0)
                    {
                        this.DoubleValues[num] = reader.ReadDouble();
                    }
                }
            }

            /// <summary>
            /// The header is a length-prefixed type name, an Int32 length XOR-ed with a constant,
            /// then a kind byte. The type name is resolved before kind is checked, so a name that
            /// cannot be resolved throws even for byte and char arrays. Kind 1 returns raw bytes.
            /// Kind 2 reads characters with BinaryReader's default UTF-8 decoding, so length counts
            /// characters, not bytes. Any other kind builds an array of the named type and fills it
            /// element by element.
            /// </summary>
            internal static System.Array ReadArray(MemoryStream stream)
            {
                BinaryReader reader = new BinaryReader(stream);
                string typeName = reader.ReadString();
                int length = reader.ReadInt32() ^ 744505700;
                byte kind = reader.ReadByte();
                System.Type type = System.Type.GetType(typeName, true);
                if (kind == 1)
                {
                    byte[] bytes = new byte[length];
                    reader.Read(bytes, 0, length);
                    return bytes;
                }

                if (kind == 2)
                {
                    return reader.ReadChars(length);
                }

                System.Array array = System.Array.CreateInstance(type, length);
                ConstantTable.FillArray(kind, array, length, reader);
                return array;
            }

            /// <summary>
            /// Each kind from 3 to 13 selects one BinaryReader read, and any other kind throws
            /// InvalidOperationException before a value is stored. The element type named in the
            /// header must accept the boxed value, or Array.SetValue throws.
            /// </summary>
            private static void FillArray(byte kind, System.Array array, int count, BinaryReader reader)
            {
                int i = 0;
                while (i < count)
                {
                    object value;
                    switch (kind)
                    {
                        case 3:
                            value = reader.ReadBoolean();
                            break;

                        case 4:
                            value = reader.ReadDouble();
                            break;

                        case 5:
                            value = reader.ReadInt16();
                            break;

                        case 6:
                            value = reader.ReadInt32();
                            break;

                        case 7:
                            value = reader.ReadInt64();
                            break;

                        case 8:
                            value = reader.ReadSByte();
                            break;

                        case 9:
                            value = reader.ReadSingle();
                            break;

                        case 10:
                            value = reader.ReadUInt16();
                            break;

                        case 11:
                            value = reader.ReadUInt32();
                            break;

                        case 12:
                            value = reader.ReadUInt64();
                            break;

                        case 13:
                            value = reader.ReadDecimal();
                            break;

                        default:
                            throw new System.InvalidOperationException();
                    }

                    array.SetValue(value, i);
                    i++;
                }
            }

            private static readonly ResourceNameProvider resourceName;

            public static readonly ConstantTable Instance;

            /// <summary>
            /// Each of these arrays stays null when its section count was zero or negative, so a
            /// getter for that section throws NullReferenceException.
            /// </summary>
            internal int[] Int32Values;

            internal long[] Int64Values;

            internal float[] SingleValues;

            internal double[] DoubleValues;
        }

        private delegate string ResourceNameProvider();
    }
}
