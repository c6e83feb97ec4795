/*
 * Serves numeric constants and typed arrays from binary data embedded in the assembly. The
 * ConstantPool singleton is built by its static initializer: it reads one manifest resource,
 * passes it through vnbcht.wmxmet, and fills the int, long, float and double tables that the four
 * index accessors read. Array payloads come in as byte arrays, go through the same vnbcht.wmxmet
 * step, and are parsed by ReadArray, which picks a BinaryReader call for each element kind code.
 */
using System;
using System.IO;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class vnbchj
    {

        /// <summary>
        /// The first call to any accessor triggers ConstantPool's static initialization, so a
        /// missing or malformed resource shows up there as a type initialization failure. A table
        /// whose stored count was not positive stays null, and indexing it throws
        /// NullReferenceException.
        /// </summary>
        public static int wmxmbl(int index)
        {
            return ConstantPool.Instance.Ints[index];
        }

        public static long wmxmbm(int index)
        {
            return ConstantPool.Instance.Longs[index];
        }

        public static float wmxmbn(int index)
        {
            return ConstantPool.Instance.Floats[index];
        }

        public static double wmxmbo(int index)
        {
            return ConstantPool.Instance.Doubles[index];
        }

        /// <summary>
        /// The bytes are wrapped in a MemoryStream and transformed by vnbcht.wmxmet, and the
        /// returned stream is parsed. The using block disposes the stream that wmxmet returns.
        /// </summary>
        public static Array wmxmbp(byte[] data)
        {
            using (var stream = vnbcht.wmxmet(new MemoryStream(data)))
            {
                return ConstantPool.ReadArray(stream);
            }
        }

        private delegate string StringProvider();
        
        public static string wmxmbq()
        {
            // Each character is XORed with 139 in place, from last to first. The result is the
            // manifest resource name that ConstantPool opens.
            char[] chars = "ÄúþÝ".ToCharArray();
            var index = chars.Length;
            while (--index >= 0) chars[index] = (char)(chars[index] ^ 139);
            
            return new string(chars);
        }

        private sealed class ConstantPool
        {
            /// <summary>
            /// This field must stay above Instance. Static initializers run in textual order, so if
            /// the two were swapped, the constructor would invoke a null delegate.
            /// </summary>
            private static readonly StringProvider ResourceNameProvider = wmxmbq;
            public static readonly ConstantPool Instance = new ConstantPool();
            internal int[] Ints;
            internal long[] Longs;
            internal float[] Floats;
            internal double[] Doubles;
            
            private ConstantPool()
            {
                Stream resource = vnbcht.wmxmet(typeof(ConstantPool).GetTypeInfo().Assembly.GetManifestResourceStream(ResourceNameProvider()));
                Load(resource);
            }

            /// <summary>
            /// There are four sections in a fixed order, and each starts with an Int32 count XORed
            /// with its own key. Ints and longs are XORed with a key, while floats and doubles are
            /// stored raw. Arrays fill from the highest index down: a count of 3 puts the first
            /// value read into slot 2 and the last into slot 0. A count of zero or less reads no
            /// values, so the next section's count follows immediately.
            /// </summary>
            void Load(Stream input)
            {
                BinaryReader reader = new BinaryReader(input);
                int count;
                
                count = reader.ReadInt32() ^ 1746774954;
                if (count > 0)
                {
                    Ints = new int[count];
                    while (--count >= 0) Ints[count] = reader.ReadInt32() ^ 350951500;
                }
                count = reader.ReadInt32() ^ 839973001;
                if (count > 0)
                {
                    Longs = new long[count];
                    while (--count >= 0) Longs[count] = reader.ReadInt64() ^ 1143587534;
                }

                count = reader.ReadInt32() ^ 1937248757;
                if (count > 0)
                {
                    Floats = new float[count];
                    while (--count >= 0) Floats[count] = reader.ReadSingle();
                }
                count = reader.ReadInt32() ^ 1640712180;
                if (count > 0)
                {
                    Doubles = new double[count];
                    while (--count >= 0) Doubles[count] = reader.ReadDouble();
                }
            }
            
            /// <summary>
            /// The layout is a length-prefixed type name, an Int32 length XORed with a key, a kind
            /// byte, and then the payload. Type.GetType is called with throwOnError set to true, so
            /// an unresolvable name throws even for kinds 1 and 2, which never use the type.
            /// </summary>
            internal static Array ReadArray(MemoryStream input)
            {
                BinaryReader reader = new BinaryReader(input);
                string typeName = reader.ReadString();
                int length = reader.ReadInt32() ^ 664487259;
                byte kind = reader.ReadByte();
                Type elementType = Type.GetType(typeName, true);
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
                // Every kind other than 1 and 2 gets an array of the named element type. It is
                // filled one boxed value at a time, so SetValue fails if the reader's type does
                // not fit the element type.
                var result = Array.CreateInstance(elementType, length);
                FillArray(kind, result, length, reader);
                return result;
            }

            static void FillArray(byte kind, Array target, int length, BinaryReader reader)
            {
                for (int index = 0; index < length; ++index)
                {
                    object value = null;
                    // Codes 3 to 13 each map to one BinaryReader primitive, and any other code
                    // throws on the first element. With a length of 0 the loop never runs, so an
                    // unknown kind returns an empty array without throwing.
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
                    target.SetValue(value, index);
                }
            }
        }
    }
}
