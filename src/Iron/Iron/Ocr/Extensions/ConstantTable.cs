/*
 * Holds numeric constants and typed arrays stored in binary form inside the assembly's manifest
 * resources. The nested Loader singleton reads one resource, named by GetResourceName, in its
 * static constructor on first use. It keeps four arrays of int, long, float and double values,
 * which the Get methods index into. ReadArray parses a separate byte buffer into a typed array
 * through Loader, so calling it also runs that static constructor first.
 */
using System;
using System.IO;
using System.Reflection;
namespace Iron.Ocr.Extensions
{
    internal class ConstantTable
    {
        /// <summary>
        /// The index is a position in the loaded array, and an index out of range throws
        /// IndexOutOfRangeException. A section whose stored count was zero or less leaves its array
        /// null, so any lookup into it throws.
        /// </summary>
        public static int GetInt32(int index) => Loader.Instance.Int32Values[index];
        public static long GetInt64(int index) => Loader.Instance.Int64Values[index];
        public static float GetSingle(int index) => Loader.Instance.SingleValues[index];
        public static double GetDouble(int index) => Loader.Instance.DoubleValues[index];

        public static Array ReadArray(byte[] data)
        {
            // The buffer passes through lnabea.icigph before parsing, and the finally block
            // disposes the resulting stream even when parsing throws.
            MemoryStream stream = lnabea.icigph(new MemoryStream(data));
            try
            {
                return Loader.ReadArray(stream);
            }
            finally
            {
                if (stream != null)
                    ((IDisposable)stream).Dispose();
            }
        }

        public static string GetResourceName()
        {
            // Builds the resource name by XORing each char of a fixed string with 131, walking
            // from the last char to the first.
            char[] chars = "ËåÓÑ".ToCharArray();
            int i = chars.Length;
            while (--i >= 0)
                chars[i] = (char)(chars[i] ^ 131);
            return new string(chars);
        }

        private sealed class Loader
        {
            private static readonly ResourceNameProvider resourceName;
            public static readonly Loader Instance;
            internal int[] Int32Values;
            internal long[] Int64Values;
            internal float[] SingleValues;
            internal double[] DoubleValues;

            static Loader()
            {
                // The delegate has to exist before Instance is created, because the Loader
                // constructor calls it to find the resource.
                resourceName = new ResourceNameProvider(GetResourceName);
                Instance = new Loader();
            }

            private Loader()
            {
                // Any exception thrown here, such as when the resource is missing, reaches callers
                // as a TypeInitializationException from whichever static member touched Loader
                // first.
                MemoryStream stream = lnabea.icigph(typeof(Loader).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName()));
                Read(stream);
            }

            private void Read(Stream stream)
            {
                BinaryReader reader = new BinaryReader(stream);

                // Each of the four sections is a count XORed with a fixed mask, followed by that
                // many values. The loop fills from the highest index down, so with count 3 the
                // first value read goes to index 2 and the last to index 0.
                int count = reader.ReadInt32() ^ 470616852;
                if (count > 0)
                {
                    Int32Values = new int[count];
                    while (--count >= 0)
                        Int32Values[count] = reader.ReadInt32() ^ 1154450777;
                }

                count = reader.ReadInt32() ^ 384249148;
                if (count > 0)
                {
                    Int64Values = new long[count];
                    // The mask is a positive int widened to long, so only the low 32 bits of each
                    // value are flipped; float and double values are stored without a mask.
                    while (--count >= 0)
                        Int64Values[count] = reader.ReadInt64() ^ 1501459122;
                }

                count = reader.ReadInt32() ^ 99751035;
                if (count > 0)
                {
                    SingleValues = new float[count];
                    while (--count >= 0)
                        SingleValues[count] = reader.ReadSingle();
                }

                count = reader.ReadInt32() ^ 1326554617;
                if (count > 0)
                {
                    DoubleValues = new double[count];
                    while (--count >= 0)
                        DoubleValues[count] = reader.ReadDouble();
                }
            }

            internal static Array ReadArray(MemoryStream stream)
            {
                BinaryReader reader = new BinaryReader(stream);
                string typeName = reader.ReadString();
                int count = reader.ReadInt32() ^ 627341966;
                byte kind = reader.ReadByte();
                // The type name is resolved with throwOnError set, so an unknown name throws even
                // for kinds 1 and 2, which never use the resolved type.
                Type elementType = Type.GetType(typeName, true);
                // Kind 1 reads raw bytes and kind 2 reads chars in the reader's default UTF-8
                // encoding, and both return without going through the per-element loop.
                if (kind == 1)
                {
                    byte[] bytes = new byte[count];
                    reader.Read(bytes, 0, count);
                    return bytes;
                }
                if (kind == 2)
                    return reader.ReadChars(count);
                Array array = Array.CreateInstance(elementType, count);
                ReadElements(kind, array, count, reader);
                return array;
            }

            /// <summary>
            /// Kinds 3 to 13 each map to one BinaryReader primitive, and any other kind throws
            /// InvalidOperationException. SetValue throws if the boxed value does not fit the
            /// array's element type.
            /// </summary>
            private static void ReadElements(byte kind, Array array, int count, BinaryReader reader)
            {
                for (int i = 0; i < count; i++)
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
                            throw new InvalidOperationException();
                    }
                    array.SetValue(value, i);
                }
            }
        }

        private delegate string ResourceNameProvider();
    }
}
