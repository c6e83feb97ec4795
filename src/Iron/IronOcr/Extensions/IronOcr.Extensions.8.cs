/*
 * Collects internal helpers for reading streams, checking arguments and working with enums,
 * reflection, paths and string hashes. StreamBuffer turns a stream into a byte array plus a count
 * of valid bytes. It hands back a MemoryStream's own array when that array can be reached, and
 * copies otherwise. Create first runs Guard checks on the stream and its position, then calls
 * ReadAll, which picks a read strategy by stream kind. Every oversize check goes through
 * IsLengthAllowed before any long length is cast to int. Guard throws ArgumentException-family
 * exceptions that carry the parameter name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Pairs a byte array with the count of meaningful bytes at its start. The array can be longer
	/// than that count, because MemoryStream.GetBuffer returns the whole capacity.
	/// </summary>
	internal sealed class StreamBuffer
	{
		private const int BufferSize = 8192;

		/// <summary>
		/// This may be the source MemoryStream's own array, so a change made through either one
		/// shows in the other.
		/// </summary>
		private readonly byte[] buffer;

		/// <summary>
		/// Count of valid bytes at the start of buffer. Callers should use it instead of the array
		/// length.
		/// </summary>
		private readonly int length;

		private StreamBuffer(byte[] buffer, int length)
		{
			this.buffer = buffer;
			this.length = length;
		}

		public int Length
		{
			get
			{
				return this.length;
			}
		}

		/// <summary>
		/// With allowEmptyStream false, a seekable stream that is empty or already at its end is
		/// rejected. Otherwise only null is rejected, and non-seekable streams pass either way. The
		/// position check runs before any bytes are read.
		/// </summary>
		public static StreamBuffer Create(Stream stream, bool allowEmptyStream = false)
		{
			if (!allowEmptyStream)
			{
				Guard.NotEmptyStream(iodiio.agynar("ł葺", 63598), stream);
			}
			else
			{
				Guard.NotNull(iodiio.agynar("ł葺", 63598), stream);
			}
			Guard.Check(iodiio.agynar("ł葺", 63598), stream.Position == iodiil.agynah(1), iodiio.agynar("Ў䝏雸䙑萓襐萕", 60996));
			int num;
			return new StreamBuffer(StreamBuffer.ReadAll(stream, out num), num);
		}

		/// <summary>
		/// Returns null instead of throwing when the stream is not a MemoryStream, is not at
		/// position 0, is too long, or does not expose its buffer. It never copies bytes.
		/// </summary>
		public static StreamBuffer TryCreateFromMemoryStream(Stream stream)
		{
			MemoryStream memoryStream = stream as MemoryStream;
			if (memoryStream == null)
			{
				return null;
			}
			if (memoryStream.Position != 0L)
			{
				return null;
			}
			int num;
			byte[] array = StreamBuffer.TryGetMemoryStreamBuffer(memoryStream, out num);
			if (array == null)
			{
				return null;
			}
			return new StreamBuffer(array, num);
		}

		/// <summary>
		/// Returns the internal array itself, not a copy.
		/// </summary>
		public byte[] GetBuffer()
		{
			return this.buffer;
		}

		/// <summary>
		/// A MemoryStream is read without copying when possible. Any other stream must be readable.
		/// A seekable stream is read into one array sized up front. A non-seekable stream is copied
		/// in chunks into a temporary MemoryStream, whose bytes are then taken out through
		/// ReadMemoryStream.
		/// </summary>
		private static byte[] ReadAll(Stream stream, out int length)
		{
			MemoryStream memoryStream = stream as MemoryStream;
			if (memoryStream != null)
			{
				return StreamBuffer.ReadMemoryStream(memoryStream, out length);
			}
			Guard.Check(iodiio.agynar("Ў䝏雸䑅葴襉萅襇萅", 59584), stream.CanRead, iodiio.agynar("Ў䝏雸䑗襏萂襃萂襋萂襏萇襏萂蘶萙襖萙襌蘶萃襀萂襇襇蘵萉襆萒襇萃䖗蘦露䑪錥頡遌龅塁簻凟╼", 58531));
			if (stream.CanSeek)
			{
				return StreamBuffer.ReadSeekable(stream, out length);
			}
			byte[] array = new byte[iodiil.agynah(65)];
			MemoryStream memoryStream2 = new MemoryStream();
			byte[] result;
			try
			{
				int num;
				while ((num = stream.Read(array, iodiil.agynah(1), iodiil.agynah(65))) != 0)
				{
					// The running total is computed as a long, so it cannot overflow int before
					// the limit check rejects it. An oversize stream fails before the write that
					// would exceed the limit.
					long num2 = memoryStream2.Length + (long)num;
					StreamBuffer.EnsureLengthAllowed(num2);
					memoryStream2.Write(array, iodiil.agynah(1), num);
				}
				result = StreamBuffer.ReadMemoryStream(memoryStream2, out length);
			}
			finally
			{
				if (memoryStream2 != null)
				{
					memoryStream2.Dispose();
				}
			}
			return result;
		}

		/// <summary>
		/// The length is checked before the int cast and the allocation. Reads repeat until Read
		/// returns 0, because a single Read may return fewer bytes than requested.
		/// </summary>
		private static byte[] ReadSeekable(Stream stream, out int length)
		{
			StreamBuffer.EnsureLengthAllowed(stream.Length);
			length = (int)stream.Length;
			byte[] array = new byte[length];
			int offset = iodiil.agynah(1);
			int read;
			while ((read = stream.Read(array, offset, length - offset)) != 0)
			{
				offset += read;
			}
			return array;
		}

		/// <summary>
		/// Tries the no-copy path first. If the buffer is hidden or too long, ToArray copies
		/// exactly the written bytes, so the length then equals the array length.
		/// </summary>
		private static byte[] ReadMemoryStream(MemoryStream stream, out int length)
		{
			byte[] array = StreamBuffer.TryGetMemoryStreamBuffer(stream, out length);
			if (array != null)
			{
				return array;
			}
			array = stream.ToArray();
			length = array.Length;
			return array;
		}

		private static byte[] TryGetMemoryStreamBuffer(MemoryStream stream, out int length)
		{
			// The out parameter is assigned before the early return, so it is set on every path.
			int num = iodiil.agynah(1);
			length = num;
			if (!StreamBuffer.IsLengthAllowed(stream.Length))
			{
				return null;
			}
			try
			{
				length = (int)stream.Length;
				return stream.GetBuffer();
			}
			catch (UnauthorizedAccessException)
			{
			}
			return null;
		}

		/// <summary>
		/// The failure message is formatted with the same limit that IsLengthAllowed compares
		/// against.
		/// </summary>
		private static void EnsureLengthAllowed(long length)
		{
			Guard.Check(iodiio.agynar("Ў䝏雸然葧頡襜螌襛薆襓", 63380), StreamBuffer.IsLengthAllowed(length), string.Format(iodiio.agynar("Ў䝏雸偌訜䗞並萃雸䟇䟃䟄䟕䟕䟘䟛䟘䟔䟘䟅䟗䟐雸䟄䟕蔲萜ꇲ蚣薛", 58810), iodiil.agynah(233)));
		}

		private static bool IsLengthAllowed(long length)
		{
			return (length > iodiil.agynah(233)) == (iodiil.agynah(1) != 0);
		}
	}

	internal static class EnumExtensions
	{
		/// <summary>
		/// Walks every declared value and keeps each one whose bits are all set in value. For
		/// example, with Read=1 and Write=2, value 3 yields Read and Write joined by the separator.
		/// A zero-valued member always matches, since x &amp; 0 == 0. Constants that share a number
		/// map to one name, hence the duplicate check.
		/// </summary>
		public static string GetFlagNames<T>(T value) where T : Enum
		{
			List<string> list = new List<string>();
			IEnumerator enumerator = Enum.GetValues(typeof(T)).GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					T flag = (T)((object)enumerator.Current);
					if (EnumExtensions.HasFlagSet<T>(value, flag))
					{
						string item = EnumExtensions.GetName<T>(flag);
						if (list.Contains(item))
						{
							continue;
						}
						list.Add(item);
					}
				}
			}
			return string.Join(iodiio.agynar("謄虐蝚瘒", 59385), list.ToArray());
		}

		public static string GetName<T>(T value) where T : Enum
		{
			return Enum.GetName(typeof(T), value);
		}

		/// <summary>
		/// Example: value 5 (binary 101) with flag 4 gives 5&amp;4=4, so true; with flag 6 it gives
		/// 4, not 6, so false. Convert.ToInt32 throws OverflowException for enum values outside the
		/// int range.
		/// </summary>
		public static bool HasFlagSet<T>(T value, T flag) where T : Enum
		{
			int num = Convert.ToInt32(flag);
			return (Convert.ToInt32(value) & num) == num;
		}

		/// <summary>
		/// Null or empty input returns defaultValue. On a match, the declared spelling is parsed,
		/// so the result never depends on the casing of the input.
		/// </summary>
		public static T ParseOrDefault<T>(string name, T defaultValue) where T : Enum
		{
			if (string.IsNullOrEmpty(name))
			{
				return defaultValue;
			}
			string[] names = Enum.GetNames(typeof(T));
			for (int i = iodiil.agynah(1); i < names.Length; i += iodiil.agynah(0))
			{
				string text = names[i];
				if (text.Equals(name, (StringComparison)iodiil.agynah(4)))
				{
					return (T)((object)Enum.Parse(typeof(T), text));
				}
			}
			return defaultValue;
		}

		/// <summary>
		/// Returns the first declared value whose int conversion equals value, or defaultValue when
		/// none does.
		/// </summary>
		public static T FromValueOrDefault<T>(ushort value, T defaultValue) where T : Enum
		{
			T result = default(T);
			IEnumerator enumerator = Enum.GetValues(typeof(T)).GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					T candidate = (T)((object)enumerator.Current);
					if ((int)value == Convert.ToInt32(candidate))
					{
						result = candidate;
						return result;
					}
				}
			}
			return defaultValue;
		}
	}

	internal static class PathHelper
	{
		/// <summary>
		/// Null, empty or short paths, and paths whose first character is not the marker, come back
		/// unchanged. Otherwise the rest of the path is appended to the application base directory.
		/// </summary>
		public static string ResolvePath(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return path;
			}
			if (path.Length < iodiil.agynah(11))
			{
				return path;
			}
			if (path[iodiil.agynah(1)] != iodiil.agynah(175))
			{
				return path;
			}
			return AppDomain.CurrentDomain.BaseDirectory + path.Substring(iodiil.agynah(0));
		}
	}

	internal static class Guard
	{
		/// <summary>
		/// Check and Ensure behave the same way: a false condition throws ArgumentException
		/// carrying the message and paramName.
		/// </summary>
		public static void Check(string paramName, bool condition, string message)
		{
			if (!condition)
			{
				throw new ArgumentException(message, paramName);
			}
		}

		public static void NotNull(string paramName, [iodhfd] object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(paramName);
			}
		}

		public static void NotNull(string paramName, [iodhfd] object value, string message)
		{
			if (value == null)
			{
				throw new ArgumentNullException(paramName, message);
			}
		}

		/// <summary>
		/// Only seekable streams can report a length, so a non-seekable stream passes after the
		/// null check. Position equal to Length means a stream that has already been read to its
		/// end.
		/// </summary>
		public static void NotEmptyStream(string paramName, Stream stream)
		{
			Guard.NotNull(paramName, stream);
			if (stream.CanSeek)
			{
				if (stream.Length == 0L)
				{
					throw new ArgumentException(iodiio.agynar("Ω銬蓴謿諩蘸螅蝰襏敪蝆襘螆螓蓴", 58355), paramName);
				}
				if (stream.Position == stream.Length)
				{
					throw new ArgumentException(iodiio.agynar("Ѻ儅亱岜岠畾䲺㺴㘱Ѻ儬伾嵉嵁嵁嵄嵍噺嵀嵒簨噭嵖嵊噱嵊嵓嵜嵁嵚嵆欧垺噱應嵋崺嵚应噢嵟應噸憗嵔嵉嵋嵐嵆嵔၎", 57769), paramName);
				}
			}
		}

		/// <summary>
		/// Null raises ArgumentNullException and empty raises ArgumentException, so callers can
		/// tell the two apart.
		/// </summary>
		public static void NotEmptyString(string paramName, [iodhfd] string value)
		{
			Guard.NotNull(paramName, value);
			if (value.Length == 0)
			{
				throw new ArgumentException(iodiio.agynar("Ώ銀蓁詝諸諉蘬ē", 61754), paramName);
			}
		}

		public static void NotEmptyArray(string paramName, [iodhfd] Array value)
		{
			Guard.NotNull(paramName, value);
			if (value.Length == 0)
			{
				throw new ArgumentException(iodiio.agynar("Ϯ銊蒦譖W蝜谧蒏蔝讼諚朔ì", 62624), paramName);
			}
		}

		public static void NotNegative(string paramName, int value)
		{
			if (value < iodiil.agynah(1))
			{
				throw new ArgumentException(iodiio.agynar("'s襑謫賂讖㖮ꞧᗇॊಊၢ's襑謫賂讖㖮Ʇᗇଛફ&t", 63079), paramName);
			}
		}

		public static void NotNegative(string paramName, iodhnl value)
		{
			if ((double)value < iodiil.agynak(1))
			{
				throw new ArgumentException(iodiio.agynar("7Ǉ돶轆?밑뉣邼㒜㤃≺㯆攵7Ǉ돶轆?밑뉣邲㒜㟒義嘜?", 61526), paramName);
			}
		}

		/// <summary>
		/// count is exclusive, so index == count is rejected.
		/// </summary>
		public static void ValidIndex(string paramName, int index, int count)
		{
			if (index < iodiil.agynah(1) || index >= count)
			{
				throw new ArgumentOutOfRangeException(paramName);
			}
		}

		/// <summary>
		/// Both bounds are inclusive: with minimum 1 and maximum 10, the values 1 and 10 pass and 0
		/// and 11 throw.
		/// </summary>
		public static void Between(string paramName, int minimum, int maximum, int value, string message)
		{
			if (value < minimum || value > maximum)
			{
				throw new ArgumentOutOfRangeException(paramName, message);
			}
		}

		/// <summary>
		/// The value is converted to double once, then checked against a lower and an upper bound,
		/// each with its own message.
		/// </summary>
		public static void WithinLimits(string paramName, iodhnl value)
		{
			double number = (double)value;
			if (number < iodiil.agynak(1))
			{
				throw new ArgumentOutOfRangeException(paramName, iodiio.agynar("ʠ옲軴ġꕇ腑Ήዶ臭힨췧ʠ옲軴Ɩꔰ脉ᾜܮࠉ靿", 62597));
			}
			if (number > iodiil.agynak(16))
			{
				throw new ArgumentOutOfRangeException(paramName, iodiio.agynar("Җ순賷ŧ苊轙䱝侷㸴Җ순賷Ŧ苶轎乀傮㷅ԯᶅ일쩸征", 61374));
			}
		}

		public static void Ensure(string paramName, bool condition, string message)
		{
			if (!condition)
			{
				throw new ArgumentException(message, paramName);
			}
		}
	}

	internal static class TypeExtensions
	{
		public static TAttribute GetAssemblyAttribute<TAttribute>(Type type) where TAttribute : Attribute
		{
			// The attribute array is indexed without a length check, so an assembly lacking the
			// attribute throws instead of returning null.
			return (TAttribute)((object)type.Assembly.GetCustomAttributes(typeof(TAttribute), iodiil.agynah(1) != 0)[iodiil.agynah(1)]);
		}

		/// <summary>
		/// A combined flags value prints as "A, B" and an undeclared number prints as digits;
		/// neither names a field, so the method returns null rather than an empty array.
		/// </summary>
		public static TAttribute[] GetEnumAttributes<TAttribute>(Enum value) where TAttribute : Attribute
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			FieldInfo fieldInfo = field;
			if (fieldInfo == null)
			{
				return null;
			}
			return (TAttribute[])fieldInfo.GetCustomAttributes(typeof(TAttribute), iodiil.agynah(1) != 0);
		}

		public static Type[] GetGenericArguments(Type type)
		{
			return type.GetGenericArguments();
		}

		/// <summary>
		/// Joins namespace and name with a separator. GetManifestResourceStream returns null when
		/// no resource has that name.
		/// </summary>
		public static Stream GetResourceStream(Type type, string resourceNamespace, string resourceName)
		{
			return type.Assembly.GetManifestResourceStream(resourceNamespace + iodiio.agynar("Ξ", 57599) + resourceName);
		}

		public static bool IsEnum(Type type)
		{
			return type.IsEnum;
		}

		public static bool IsGenericType(Type type)
		{
			return type.IsGenericType;
		}

		/// <summary>
		/// True only for closed Nullable&lt;T&gt; such as int?; false for int and for non-generic
		/// types.
		/// </summary>
		public static bool IsNullable(Type type)
		{
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
		}

		public static bool IsValueType(Type type)
		{
			return type.IsValueType;
		}
	}

	internal sealed class StringHash
	{
		/// <summary>
		/// Null hashes to 0. Otherwise the hash starts from a seed, and each character is XORed in
		/// and then multiplied. uint arithmetic wraps modulo 2^32 in the default unchecked context,
		/// and an empty string returns the seed.
		/// </summary>
		internal static uint Compute(string text)
		{
			uint hash = 0U;
			if (text != null)
			{
				hash = (uint)iodiil.agynah(2713);
				for (int i = iodiil.agynah(1); i < text.Length; i += iodiil.agynah(0))
				{
					hash = (text[i] ^ hash) * (uint)iodiil.agynah(2714);
				}
			}
			return hash;
		}
	}
}
