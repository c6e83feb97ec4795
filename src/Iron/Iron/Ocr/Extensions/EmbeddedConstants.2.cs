/*
 * Supplies numeric constants and typed arrays read from embedded binary data. The nested
 * ConstantTables singleton is built on first use of any getter. It opens the manifest resource
 * named by GetResourceName, passes it through wflthg.tjvwem, and reads four tables of Int32,
 * Int64, Single and Double values in that order. GetInt32, GetInt64, GetSingle and GetDouble index
 * straight into those tables. ReadArray decodes a separate byte blob into a typed array and does
 * not touch the tables.
 */
using System;
using System.IO;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
  internal class EmbeddedConstants
  {
    private sealed class ConstantTables
    {
      private ConstantTables()
      {
        MemoryStream stream = wflthg.tjvwem(typeof(ConstantTables).GetTypeInfo().Assembly.GetManifestResourceStream(ConstantTables.resourceNameProvider()));
        this.Load(stream);
      }

      /// <summary>
      /// Each table is a count XORed with its own constant, followed by that many values, and the
      /// four tables must appear in this order. Values fill from the last index down, so stream
      /// values a, b, c with count 3 give [c, b, a]. A count of zero or less leaves the table null,
      /// and its getter then throws. Int32 and Int64 values are XORed with a constant; Single and
      /// Double values are read as stored.
      /// </summary>
      private void Load(Stream source)
      {
        BinaryReader reader = new BinaryReader(source);

        int count = reader.ReadInt32() ^ 377320881;
        if (count > 0)
        {
          this.Int32Values = new int[count];
          while (--count >= 0)
            this.Int32Values[count] = reader.ReadInt32() ^ 1315361063;
        }

        count = reader.ReadInt32() ^ 915754006;
        if (count > 0)
        {
          this.Int64Values = new long[count];
          while (--count >= 0)
            this.Int64Values[count] = reader.ReadInt64() ^ 1139298006L;
        }

        count = reader.ReadInt32() ^ 580462684;
        if (count > 0)
        {
          this.SingleValues = new float[count];
          while (--count >= 0)
            this.SingleValues[count] = reader.ReadSingle();
        }

        count = reader.ReadInt32() ^ 1708953371;
        if (count > 0)
        {
          this.DoubleValues = new double[count];
          while (--count >= 0)
            this.DoubleValues[count] = reader.ReadDouble();
        }
      }

      /// <summary>
      /// Layout: a type name, a length XOR 595463876, then a type code byte. Type.GetType with
      /// throwOnError true makes an unknown name throw. Codes 1 and 2 return byte[] and char[]
      /// directly; every other code builds an array of the named type and fills it.
      /// </summary>
      internal static Array ReadArray(MemoryStream source)
      {
        BinaryReader binaryReader = new BinaryReader(source);
        string typeName = binaryReader.ReadString();
        int length = binaryReader.ReadInt32() ^ 595463876;
        byte typeCode = binaryReader.ReadByte();
        Type type = Type.GetType(typeName, true);
        if (typeCode == 1)
        {
          byte[] bytes = new byte[length];
          binaryReader.Read(bytes, 0, length);
          return bytes;
        }
        if (typeCode == 2)
        {
          return binaryReader.ReadChars(length);
        }
        Array array = Array.CreateInstance(type, length);
        ConstantTables.FillArray(typeCode, array, length, binaryReader);
        return array;
      }

      /// <summary>
      /// Codes 3 to 13 map to BinaryReader reads, and any other code throws
      /// InvalidOperationException. SetValue needs the boxed value to fit the element type, so the
      /// type name and the code must agree.
      /// </summary>
      private static void FillArray(byte typeCode, Array target, int length, BinaryReader reader)
      {
        for (int i = 0; i < length; i++)
        {
          object obj;
          switch (typeCode)
          {
            case 3:
              obj = reader.ReadBoolean();
              break;
            case 4:
              obj = reader.ReadDouble();
              break;
            case 5:
              obj = reader.ReadInt16();
              break;
            case 6:
              obj = reader.ReadInt32();
              break;
            case 7:
              obj = reader.ReadInt64();
              break;
            case 8:
              obj = reader.ReadSByte();
              break;
            case 9:
              obj = reader.ReadSingle();
              break;
            case 10:
              obj = reader.ReadUInt16();
              break;
            case 11:
              obj = reader.ReadUInt32();
              break;
            case 12:
              obj = reader.ReadUInt64();
              break;
            case 13:
              obj = reader.ReadDecimal();
              break;
            default:
              throw new InvalidOperationException();
          }
          target.SetValue(obj, i);
        }
      }

      private static readonly EmbeddedConstants.NameProvider resourceNameProvider = new EmbeddedConstants.NameProvider(EmbeddedConstants.GetResourceName);

      /// <summary>
      /// Declared after resourceNameProvider because static initializers run in textual order and
      /// the constructor calls that delegate. If loading throws, every later access fails with
      /// TypeInitializationException.
      /// </summary>
      public static readonly EmbeddedConstants.ConstantTables Instance = new EmbeddedConstants.ConstantTables();

      internal int[] Int32Values;

      internal long[] Int64Values;

      internal float[] SingleValues;

      internal double[] DoubleValues;
    }

    private delegate string NameProvider();

    /// <summary>
    /// index must lie inside the table, or IndexOutOfRangeException is thrown; the same holds for
    /// the other three getters.
    /// </summary>
    public static int GetInt32(int index)
    {
      return EmbeddedConstants.ConstantTables.Instance.Int32Values[index];
    }

    public static long GetInt64(int index)
    {
      return EmbeddedConstants.ConstantTables.Instance.Int64Values[index];
    }

    public static float GetSingle(int index)
    {
      return EmbeddedConstants.ConstantTables.Instance.SingleValues[index];
    }

    public static double GetDouble(int index)
    {
      return EmbeddedConstants.ConstantTables.Instance.DoubleValues[index];
    }

    public static Array ReadArray(byte[] data)
    {
      Array result;
      // The input bytes pass through wflthg.tjvwem first, and the resulting stream is disposed
      // once the array has been read.
      using (MemoryStream memoryStream = wflthg.tjvwem(new MemoryStream(data)))
      {
        result = EmbeddedConstants.ConstantTables.ReadArray(memoryStream);
      }
      return result;
    }

    /// <summary>
    /// Uses the same reverse XOR walk as DecodeResourceName, with 87 and no key.
    /// </summary>
    public static string GetResourceName()
    {
      char[] array = "".ToCharArray();
      int num = array.Length;
      while ((num = num - 1) >= 0)
        array[num] = (char)(array[num] ^ 87);
      return new string(array);
    }
  }
}
