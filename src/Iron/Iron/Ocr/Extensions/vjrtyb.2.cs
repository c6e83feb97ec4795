/*
 * Models PDF annotations that are either copied from a native record or built from managed values,
 * and supplies helpers that load strings, numeric constants, arrays and assemblies from resources
 * embedded in this assembly. PdfAnnotation holds the shared fields, and three subclasses each add
 * one string and fix their own type code, which GenericAnnotation then refuses. EmbeddedStrings
 * and EmbeddedConstants each build a single table on first access by reading a manifest resource
 * through vjrubb.xybviv, and the annotation constructors read type codes from those tables. The
 * two resolver classes each attach one AppDomain resolution handler under a lock and load
 * assemblies from resource data when a requested name is in their list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Every property except IsMarked has a private setter, so type, bounds, color, title and
	/// contents are fixed once a constructor finishes.
	/// </summary>
	public abstract class PdfAnnotation
	{
		private vjruae _annotationType;

		private Rectangle _bounds;

		private Color _color;

		private string _contents;

		private string _title;

		private bool _isMarked;

		public vjruae AnnotationType
		{
			get
			{
				return _annotationType;
			}
			private set
			{
				_annotationType = value;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return _bounds;
			}
			private set
			{
				_bounds = value;
			}
		}

		public Color Color
		{
			get
			{
				return _color;
			}
			private set
			{
				_color = value;
			}
		}

		public string Contents
		{
			get
			{
				return _contents;
			}
			private set
			{
				_contents = value;
			}
		}

		public string Title
		{
			get
			{
				return _title;
			}
			private set
			{
				_title = value;
			}
		}

		public bool IsMarked
		{
			get
			{
				return _isMarked;
			}
			set
			{
				_isMarked = value;
			}
		}

		/// <summary>
		/// Converts the native bounds and color through vjrtyg.iunald and vjrtye.pyprep and
		/// marshals the two string pointers. IsMarked compares both sides as unsigned, so a
		/// negative raw value such as -1 becomes 4294967295 and counts as above the threshold.
		/// </summary>
		internal PdfAnnotation(vjruah native)
		{
			AnnotationType = (vjruae)native.hhbghk;
			Bounds = vjrtyg.iunald(native.hhbghl);
			Color = vjrtye.pyprep(native.hhbghm);
			Title = global::EvtaLiaware.Pdfium.StringMarshaler.PointerToString(native.hhbgho);
			Contents = global::EvtaLiaware.Pdfium.StringMarshaler.PointerToString(native.hhbghn);
			IsMarked = (uint)native.hhbghs > (uint)EmbeddedConstants.GetInt32(0);
		}

		/// <summary>
		/// Null title or contents become empty strings, so on this path neither property is ever
		/// null.
		/// </summary>
		internal PdfAnnotation(vjruae annotationType, Rectangle bounds, Color color, string title, string contents, bool isMarked)
		{
			AnnotationType = annotationType;
			Bounds = bounds;
			Color = color;
			Title = title ?? string.Empty;
			Contents = contents ?? string.Empty;
			IsMarked = isMarked;
		}
	}
	internal sealed class GenericAnnotation : PdfAnnotation
	{
		internal GenericAnnotation(vjruah native)
			: base(native)
		{
		}

		/// <summary>
		/// The base constructor has already run when the check fails. The three rejected codes are
		/// constants 1, 4 and 6, the same codes TextAnnotation, LineAnnotation and ShapeAnnotation
		/// pass, so those kinds can only be built through their own classes.
		/// </summary>
		public GenericAnnotation(vjruae annotationType, Rectangle bounds, Color color, string title, string contents, bool isMarked)
			: base(annotationType, bounds, color, title, contents, isMarked)
		{
			if (annotationType == (vjruae)EmbeddedConstants.GetInt32(1) || annotationType == (vjruae)EmbeddedConstants.GetInt32(4) || annotationType == (vjruae)EmbeddedConstants.GetInt32(6))
			{
				throw new ArgumentOutOfRangeException(EmbeddedStrings.Get(69600), string.Format(EmbeddedStrings.Get(68639), annotationType, annotationType));
			}
		}

		/// <summary>
		/// Translates a fixed set of codes to negative results, for example 114 gives -26. Both 108
		/// and any unlisted code give -1, so a caller cannot tell them apart from the result alone.
		/// </summary>
		internal static int MapCode(int code)
		{
			switch (code)
			{
			case 102:
				return -7;
			case 108:
				return -1;
			case 110:
				return -30;
			case 112:
				return -31;
			case 114:
				return -26;
			case 115:
				return -24;
			case 116:
				return -25;
			case 118:
				return -20;
			case 119:
				return -21;
			default:
				return -1;
			}
		}
	}
	/// <summary>
	/// Adds a Text string, taken from native field hhbghr or from the managed argument, where null
	/// becomes empty.
	/// </summary>
	internal class TextAnnotation : PdfAnnotation
	{
		private string _text;

		public string Text
		{
			get
			{
				return _text;
			}
			private set
			{
				_text = value;
			}
		}

		internal TextAnnotation(vjruah native)
			: base(native)
		{
			Text = global::EvtaLiaware.Pdfium.StringMarshaler.PointerToString(native.hhbghr);
		}

		/// <summary>
		/// The type code is fixed to constant 1, which GenericAnnotation rejects, so this
		/// constructor is the managed way to get that kind.
		/// </summary>
		public TextAnnotation(Rectangle bounds, Color color, string title, string contents, string text, bool isMarked)
			: base((vjruae)EmbeddedConstants.GetInt32(1), bounds, color, title, contents, isMarked)
		{
			Text = text ?? string.Empty;
		}
	}
	/// <summary>
	/// Adds a Caption string, taken from native field hhbghp or from the managed argument, where
	/// null becomes empty. The managed constructor fixes the type to constant 4.
	/// </summary>
	internal class LineAnnotation : PdfAnnotation
	{
		private string _caption;

		public string Caption
		{
			get
			{
				return _caption;
			}
			private set
			{
				_caption = value;
			}
		}

		internal LineAnnotation(vjruah native)
			: base(native)
		{
			Caption = global::EvtaLiaware.Pdfium.StringMarshaler.PointerToString(native.hhbghp);
		}

		public LineAnnotation(Rectangle bounds, Color color, string title, string contents, string caption, bool isMarked)
			: base((vjruae)EmbeddedConstants.GetInt32(4), bounds, color, title, contents, isMarked)
		{
			Caption = caption ?? string.Empty;
		}
	}
	/// <summary>
	/// Adds a Label string, taken from native field hhbghq or from the managed argument, where null
	/// becomes empty. The managed constructor fixes the type to constant 6.
	/// </summary>
	internal class ShapeAnnotation : PdfAnnotation
	{
		private string _label;

		public string Label
		{
			get
			{
				return _label;
			}
			private set
			{
				_label = value;
			}
		}

		internal ShapeAnnotation(vjruah native)
			: base(native)
		{
			Label = global::EvtaLiaware.Pdfium.StringMarshaler.PointerToString(native.hhbghq);
		}

		public ShapeAnnotation(Rectangle bounds, Color color, string title, string contents, string label, bool isMarked)
			: base((vjruae)EmbeddedConstants.GetInt32(6), bounds, color, title, contents, isMarked)
		{
			Label = label ?? string.Empty;
		}
	}
	internal sealed class EmbeddedStrings
	{
		private delegate string ResourceNameDecoder(int key);

		private sealed class Table
		{
			private static readonly ResourceNameDecoder NameDecoder;

			public static readonly Table Instance;

			private Dictionary<int, string> _strings;

			/// <summary>
			/// The static constructor runs on the first access to Instance, so the resource is read
			/// once, when EmbeddedStrings.Get is first called.
			/// </summary>
			static Table()
			{
				NameDecoder = DecodeResourceName;
				Instance = new Table();
			}

			/// <summary>
			/// Each string is keyed by its own byte offset in the stream, as (offset + 83) ^ 7706.
			/// The first string, at offset 0, gets key 83 ^ 7706 = 7753. Offsets only grow and the
			/// XOR is one-to-one, so Add never sees a duplicate key.
			/// </summary>
			private Table()
			{
				MemoryStream stream = vjrubb.xybviv(typeof(Table).GetTypeInfo().Assembly.GetManifestResourceStream(NameDecoder(0)));
				long length = stream.Length;
				_strings = new Dictionary<int, string>();
				BinaryReader binaryReader = new BinaryReader(stream);
				while (stream.Position < length)
				{
					_strings.Add(((int)stream.Position + 83) ^ 7706, binaryReader.ReadString());
				}
			}

			/// <summary>
			/// An id that isn't the key of some string's start offset throws KeyNotFoundException.
			/// </summary>
			public string Lookup(int id)
			{
				return _strings[id];
			}
		}

		public static string Get(int id)
		{
			return Table.Instance.Lookup(id);
		}

		/// <summary>
		/// Walks the characters from last to first, XORing each with 134 and the key. Table passes
		/// key 0.
		/// </summary>
		public static string DecodeResourceName(int key)
		{
			char[] array = "\u00c3\u00ea\u00c8\u00f3\u00d1".ToCharArray();
			int num = array.Length;
			while (--num >= 0)
			{
				array[num] = (char)(array[num] ^ 134 ^ key);
			}
			return new string(array);
		}
	}
	internal class EmbeddedConstants
	{
		private delegate string ResourceNameProvider();

		private sealed class Table
		{
			private static readonly ResourceNameProvider NameProvider;

			public static readonly Table Instance;

			internal int[] Int32Values;

			internal long[] Int64Values;

			internal float[] SingleValues;

			internal double[] DoubleValues;

			static Table()
			{
				NameProvider = GetResourceName;
				Instance = new Table();
			}

			private Table()
			{
				MemoryStream stream = vjrubb.xybviv(typeof(Table).GetTypeInfo().Assembly.GetManifestResourceStream(NameProvider()));
				Load(stream);
			}

			/// <summary>
			/// Reads four sections in fixed order, each led by a masked count: Int32, Int64, Single
			/// and Double. Arrays fill from the last index down to the first, so element i is the
			/// (count - i)th value stored. A count of zero or less leaves that array null.
			/// </summary>
			private void Load(Stream stream)
			{
				BinaryReader reader = new BinaryReader(stream);
				int num = reader.ReadInt32() ^ 259671032;
				if (num > 0)
				{
					Int32Values = new int[num];
					while (--num >= 0)
					{
						// Only the Int32 and Int64 values are unmasked. Single and double values
						// are read as stored.
						Int32Values[num] = reader.ReadInt32() ^ 1241823516;
					}
				}
				num = reader.ReadInt32() ^ 2044859644;
				if (num > 0)
				{
					Int64Values = new long[num];
					while (--num >= 0)
					{
						Int64Values[num] = reader.ReadInt64() ^ 700463141L;
					}
				}
				num = reader.ReadInt32() ^ 1446043455;
				if (num > 0)
				{
					SingleValues = new float[num];
					while (--num >= 0)
					{
						SingleValues[num] = reader.ReadSingle();
					}
				}
				num = reader.ReadInt32() ^ 523551527;
				if (num > 0)
				{
					DoubleValues = new double[num];
					while (--num >= 0)
					{
						DoubleValues[num] = reader.ReadDouble();
					}
				}
			}

			/// <summary>
			/// Expects a header of type name, masked count and kind byte. The type name is resolved
			/// with throwOnError even for kinds 1 and 2, where the type is not used, so an unknown
			/// name makes every kind fail.
			/// </summary>
			internal static Array ReadArray(MemoryStream stream)
			{
				BinaryReader binaryReader = new BinaryReader(stream);
				string text = binaryReader.ReadString();
				int num = binaryReader.ReadInt32() ^ 1642095851;
				byte b = binaryReader.ReadByte();
				Type type = Type.GetType(text, throwOnError: true);
				// Kind 1 returns raw bytes and kind 2 returns characters without creating a typed
				// array. BinaryReader.Read can return fewer bytes than num if the stream ends
				// first, and then the rest of the array stays zero.
				if (b == 1)
				{
					byte[] array = new byte[num];
					binaryReader.Read(array, 0, num);
					return array;
				}
				if (b == 2)
				{
					return binaryReader.ReadChars(num);
				}
				Array array2 = Array.CreateInstance(type, num);
				FillArray(b, array2, num, binaryReader);
				return array2;
			}

			/// <summary>
			/// Kind picks the reader call for every element. An unknown kind throws
			/// InvalidOperationException on the first element, but a count of zero returns without
			/// checking the kind. The array's element type must accept each boxed value, or
			/// SetValue throws.
			/// </summary>
			private static void FillArray(byte kind, Array target, int count, BinaryReader reader)
			{
				int num = 0;
				while (true)
				{
					if (num >= count)
					{
						break;
					}
					object value = null;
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
					target.SetValue(value, num);
					num++;
				}
			}
		}

		/// <summary>
		/// These accessors index straight into the loaded arrays. An index past the end throws
		/// IndexOutOfRangeException, and a section whose count was zero or less is null, so the
		/// call throws NullReferenceException.
		/// </summary>
		public static int GetInt32(int index)
		{
			return Table.Instance.Int32Values[index];
		}

		public static long GetInt64(int index)
		{
			return Table.Instance.Int64Values[index];
		}

		public static float GetSingle(int index)
		{
			return Table.Instance.SingleValues[index];
		}

		public static double GetDouble(int index)
		{
			return Table.Instance.DoubleValues[index];
		}

		/// <summary>
		/// Passes the bytes through vjrubb.xybviv before parsing and disposes the resulting stream
		/// once the array is built.
		/// </summary>
		public static Array ReadArray(byte[] data)
		{
			using (MemoryStream stream = vjrubb.xybviv(new MemoryStream(data)))
			{
				return Table.ReadArray(stream);
			}
		}

		/// <summary>
		/// XORs each character of the literal with 0x77, from the last character to the first.
		/// Table uses the result as its resource name.
		/// </summary>
		public static string GetResourceName()
		{
			char[] array = "".ToCharArray();
			int num = array.Length;
			while (--num >= 0)
			{
				array[num] = (char)(array[num] ^ 0x77);
			}
			return new string(array);
		}
	}
	internal class EmbeddedResourceResolver
	{
		private delegate string ResourceNameDecoder(int key);

		private static Assembly _resourceAssembly;

		private static object _sync;

		private static int _registered;

		private static string[] _resourceNames;

		private static ResourceNameDecoder _nameDecoder;

		static EmbeddedResourceResolver()
		{
			_sync = new object();
			_nameDecoder = DecodeResourceName;
		}

		/// <summary>
		/// _registered is checked both before and inside the lock, so the handler is attached at
		/// most once even when threads race.
		/// </summary>
		public static void Register()
		{
			if (_registered == 0)
			{
				try
				{
					Monitor.Enter(_sync);
					if (_registered == 0)
					{
						AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
						_registered = 1;
					}
				}
				finally
				{
					Monitor.Exit(_sync);
				}
			}
		}

		public static string DecodeResourceName(int key)
		{
			char[] array = "vOttN".ToCharArray();
			int num = array.Length;
			while (--num >= 0)
			{
				array[num] = (char)(array[num] ^ 0x6B ^ key);
			}
			return new string(array);
		}

		public static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
		{
			return Resolve(args.Name);
		}

		/// <summary>
		/// The list is read lazily under the lock. Any exception is swallowed, and a missing
		/// resource leaves _resourceNames null, so the load is tried again on the next request.
		/// Names match by ordinal case-insensitive comparison, and every listed name returns the
		/// same assembly.
		/// </summary>
		private static Assembly Resolve(string name)
		{
			if (_resourceNames == null)
			{
				Monitor.Enter(_sync);
				try
				{
					if (_resourceNames == null)
					{
						// Takes the resource name from _nameDecoder with key 106.
						Stream manifestResourceStream = typeof(EmbeddedResourceResolver).Assembly.GetManifestResourceStream(_nameDecoder(106));
						if (manifestResourceStream != null)
						{
							_resourceAssembly = LoadResourceAssembly(manifestResourceStream);
						}
					}
				}
				catch
				{
				}
				finally
				{
					Monitor.Exit(_sync);
				}
			}
			if (_resourceNames != null)
			{
				string[] array = _resourceNames;
				foreach (string text in array)
				{
					if (string.Equals(name, text, StringComparison.OrdinalIgnoreCase))
					{
						return _resourceAssembly;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Expects a masked name count, then that many strings with each character XORed with
		/// 0xEA1, then a masked byte length and the assembly image. _resourceNames is set before
		/// Assembly.Load runs.
		/// </summary>
		private static Assembly LoadResourceAssembly(Stream resource)
		{
			BinaryReader reader = new BinaryReader(vjrubb.xybviv(resource));
			int num = reader.ReadInt32() ^ 485930806;
			string[] array = new string[num];
			int num2 = 0;
			while (true)
			{
				if (num2 >= num)
				{
					break;
				}
				string text = reader.ReadString();
				char[] array2 = new char[text.Length];
				for (int i = 0; i < array2.Length; i++)
				{
					array2[i] = (char)(text[i] ^ 0xEA1);
				}
				array[num2] = new string(array2);
				num2++;
			}
			_resourceNames = array;
			int num3 = reader.ReadInt32() ^ 2008690241;
			byte[] array3 = new byte[num3];
			reader.Read(array3, 0, num3);
			return Assembly.Load(array3);
		}
	}
	internal class EmbeddedAssemblyResolver
	{
		/// <summary>
		/// Offset is the entry's position in the resource stream. Assembly caches the loaded
		/// assembly so its bytes are read and loaded only once.
		/// </summary>
		private class AssemblyEntry
		{
			public long Offset;

			public object Assembly;

			public AssemblyEntry(long offset)
			{
				Offset = offset;
			}
		}

		private delegate string ResourceNameDecoder(int key);

		private static object _sync;

		private static int _registered;

		private static Hashtable _index;

		private static ResourceNameDecoder _nameDecoder;

		static EmbeddedAssemblyResolver()
		{
			_sync = new object();
			_nameDecoder = DecodeResourceName;
		}

		public static void Register()
		{
			if (_registered == 0)
			{
				try
				{
					Monitor.Enter(_sync);
					if (_registered == 0)
					{
						AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
						_registered = 1;
					}
				}
				finally
				{
					Monitor.Exit(_sync);
				}
			}
		}

		public static string DecodeResourceName(int key)
		{
			char[] array = "lEq^W".ToCharArray();
			int num = array.Length;
			while (--num >= 0)
			{
				array[num] = (char)(array[num] ^ 0x5A ^ key);
			}
			return new string(array);
		}

		private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			return Resolve(args.Name);
		}

		/// <summary>
		/// The lock covers the whole lookup, so reading the index and loading assemblies never
		/// overlap. The index is built from the first resource stream found. Any exception,
		/// including one from a malformed name, makes the call return null.
		/// </summary>
		private static Assembly Resolve(string name)
		{
			byte[] array = null;
			Monitor.Enter(_sync);
			try
			{
				Stream manifestResourceStream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(_nameDecoder(92));
				if (manifestResourceStream != null)
				{
					if (_index == null)
					{
						ReadIndex(manifestResourceStream);
					}
					if (TryFindEntry(name, out var entry))
					{
						if (entry.Assembly == null)
						{
							// The payload at the entry's offset is a masked length and then that
							// many bytes. The bytes pass through vjrubb.xybviv before
							// Assembly.Load.
							manifestResourceStream.Seek(entry.Offset, SeekOrigin.Begin);
							BinaryReader binaryReader = new BinaryReader(manifestResourceStream);
							array = new byte[binaryReader.ReadInt32() ^ 429024088];
							binaryReader.Read(array, 0, array.Length);
							array = vjrubb.xybviv(new MemoryStream(array)).ToArray();
							entry.Assembly = System.Reflection.Assembly.Load(array);
						}
						return (Assembly)entry.Assembly;
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				Monitor.Exit(_sync);
			}
			return null;
		}

		private static bool TryFindEntry(string name, out AssemblyEntry entry)
		{
			entry = null;
			if (_index.ContainsKey(name))
			{
				entry = (AssemblyEntry)_index[name];
				return true;
			}
			string[] array = new AssemblyName(name).FullName.Split(',');
			IEnumerator enumerator = _index.Keys.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					string text = (string)enumerator.Current;
					if (string.Equals(text.Split(',')[0], array[0], StringComparison.OrdinalIgnoreCase))
					{
						entry = (AssemblyEntry)_index[text];
						return true;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			return false;
		}

		/// <summary>
		/// The first Int64, unmasked, gives the position of the index, and the reader seeks there.
		/// Each entry is a name whose characters are XORed with 0xE02, followed by an Int64 offset.
		/// A repeated name overwrites the earlier entry.
		/// </summary>
		private static void ReadIndex(Stream stream)
		{
			BinaryReader reader = new BinaryReader(stream);
			long num = reader.ReadInt64() ^ 2086759487L;
			stream.Seek(num, SeekOrigin.Begin);
			int num2 = reader.ReadInt32();
			_index = new Hashtable();
			int num3 = 0;
			while (true)
			{
				if (num3 >= num2)
				{
					break;
				}
				string text = reader.ReadString();
				char[] array = new char[text.Length];
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = (char)(text[i] ^ 0xE02);
				}
				long num4 = reader.ReadInt64();
				_index[new string(array)] = new AssemblyEntry(num4);
				num3++;
			}
		}
	}
}
