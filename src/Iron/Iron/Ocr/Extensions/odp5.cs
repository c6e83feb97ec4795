/*
 * Managed wrappers over native tensor and session-style handles, plus the value types used with
 * them. ngymtc and ngymtd fetch child info objects from their handle when constructed and release
 * them in yvaefx. ngymti is the tensor: it is built from a pinned managed buffer (ngymtj/ngymtk),
 * from a fresh native allocation, or from a raw pointer. Its shape (ngymtg) is turned into a
 * temporary ngymsk for each native call and freed in a finally block. ngymtl and its two
 * subclasses expose native tensor lists by index. ngymtp scores orientation and can flip an image
 * by 180 degrees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using OpenCvSharp;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Owns a native handle and three info objects fetched from it during construction; the getters
	/// return kaoxxu/rypyks/jqojid results rather than the stored fields.
	/// </summary>
	internal class ngymtc : ngymrz
	{
		private readonly ngymte primaryInfo;

		private readonly ngymsv secondaryInfo;

		private readonly ngymsw tertiaryInfo;

		public ngymte jkrgdq => primaryInfo.kaoxxu();

		public ngymsv jkrgdr => secondaryInfo.rypyks();

		public ngymsw jkrgds => tertiaryInfo.jqojid();

		public unsafe ngymtc(nint handle, bool ownsHandle = true)
			: base(handle, ownsHandle)
		{
			// All three are fetched right after the base constructor, so any failing native call
			// stops construction before the object is usable.
			primaryInfo = CreatePrimaryInfo();
			secondaryInfo = CreateSecondaryInfo();
			tertiaryInfo = CreateTertiaryInfo();
		}

		public unsafe ngymtc(ngymrs.ocfucc* handle, bool ownsHandle = true)
			: this((nint)handle, ownsHandle)
		{
		}

		private unsafe ngymte CreatePrimaryInfo()
		{
			ngymrs.ocfuch* ptr = default(ngymrs.ocfuch*);
			// The native call writes the child pointer into ptr; its status goes through
			// ngymsn.nnhrxk before the pointer is wrapped.
			ngymsn.nnhrxk(ngymsg.qugnhv.cdieud((ngymrs.ocfucc*)whqyut, &ptr));
			return new ngymte(ptr);
		}

		private unsafe ngymsv CreateSecondaryInfo()
		{
			ngymrs.ocfucg* ptr = default(ngymrs.ocfucg*);
			ngymsn.nnhrxk(ngymsg.qugnhv.cdievl((ngymrs.ocfucc*)whqyut, &ptr));
			return new ngymsv(ptr);
		}

		private unsafe ngymsw CreateTertiaryInfo()
		{
			ngymrs.ocfucd* ptr = default(ngymrs.ocfucd*);
			ngymsn.nnhrxk(ngymsg.qugnhv.cdieub((ngymrs.ocfucc*)whqyut, &ptr));
			return new ngymsw(ptr);
		}

		/// <summary>
		/// The child info objects are disposed before the parent handle is released, so none of
		/// them outlives the handle it came from.
		/// </summary>
		protected unsafe override void yvaefx()
		{
			primaryInfo.Dispose();
			secondaryInfo.Dispose();
			tertiaryInfo.Dispose();
			ngymsg.qugnhv.cdieua((ngymrs.ocfucc*)whqyut);
		}
	}
	internal class ngymtd : ngymrz
	{
		private readonly ngymsx innerInfo;

		public ngymsx bufsms => innerInfo.yqksxy();

		public unsafe ngymtd(nint handle, bool ownsHandle = true)
			: base(handle, ownsHandle)
		{
			innerInfo = CreateInnerInfo();
		}

		public unsafe ngymtd(ngymrs.ocfuce* handle, bool ownsHandle = true)
			: this((nint)handle, ownsHandle)
		{
		}

		/// <summary>
		/// xbdwkq runs before the handle is read; the inner object is wrapped with false as its
		/// second constructor argument.
		/// </summary>
		private unsafe ngymsx CreateInnerInfo()
		{
			xbdwkq();
			ngymrs.ocfucf* ptr = default(ngymrs.ocfucf*);
			ngymsn.nnhrxk(ngymsg.qugnhv.cdievi((ngymrs.ocfuce*)whqyut, &ptr));
			return new ngymsx(ptr, false);
		}

		protected unsafe override void yvaefx()
		{
			// Releases only the native handle; innerInfo is not disposed in this method.
			ngymsg.qugnhv.cdievh((ngymrs.ocfuce*)whqyut);
		}
	}
	/// <summary>
	/// Tensor shape as a list of dimensions. Copies of the struct share one array, and the
	/// constructor stores the caller's array without copying it, so writes through the indexer or
	/// lhlygc are seen by every copy and by the caller.
	/// </summary>
	internal readonly struct ngymtg : IEquatable<ngymtg>
	{
		private readonly long[] values;

		public int lhlygb => lhlygc.Length;

		public long[] lhlygc => values;

		public long lhlygd
		{
			get
			{
				// Element count as the product of all dimensions, starting from 1: [1, 3, 224,
				// 224] gives 150528, and an empty shape gives 1.
				return Enumerable.Aggregate(lhlygc, 1L, (long product, long value) => product * value);
			}
		}

		[IndexerName("Dimension")]
		public int this[int elementIndex]
		{
			get
			{
				// The stored long is narrowed to int on read.
				return (int)lhlygc[elementIndex];
			}
			set
			{
				lhlygc[elementIndex] = value;
			}
		}

		public ngymtg(params long[] dimensions)
		{
			values = dimensions;
		}

		public bool Equals(ngymtg other)
		{
			// Two shapes are equal when their dimension sequences match element by element;
			// GetHashCode hashes the same sequence, so it agrees with this.
			return lhlygc.SequenceEqual(other.lhlygc);
		}

		public override bool Equals(object obj)
		{
			if (obj is ngymtg)
			{
				ngymtg other = (ngymtg)obj;
				return Equals(other);
			}
			return false;
		}

		public static bool operator ==(ngymtg left, ngymtg right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(ngymtg left, ngymtg right)
		{
			ngymtg leftCopy = left;
			ngymtg rightCopy = right;
			return !leftCopy.Equals(rightCopy);
		}

		public override int GetHashCode()
		{
			HashCode hash = default(HashCode);
			long[] array = lhlygc;
			for (int i = 0; i < array.Length; i++)
			{
				long dimension = array[i];
				hash.Add(dimension);
			}
			return hash.ToHashCode();
		}

		public override string ToString()
		{
			// Joins the dimensions with a separator and wraps them in a prefix and a suffix
			// string.
			return ngymut.arjjnx(78346) + string.Join(ngymut.arjjnx(78348), lhlygc) + ngymut.arjjnx(78350);
		}

		public ngymsk ipkrbu()
		{
			return new ngymsk(this);
		}

		public ngymsl ipkrbv()
		{
			return ngymsl.tpyihy(this);
		}
	}
	internal static class ngymth
	{
		/// <summary>
		/// Reads a zero-terminated byte string from native memory and returns null for a null
		/// pointer.
		/// </summary>
		public unsafe static string smibvv(nint pointer)
		{
			if (pointer == IntPtr.Zero)
			{
				return null;
			}
			int num = ngymuu.arjjoa(0);
			sbyte* ptr = (sbyte*)(void*)pointer;
			// Counts the bytes up to the first zero byte; the decode below covers exactly that
			// count as UTF-8.
			while (ptr[num] != 0)
			{
				num++;
			}
			return new string(ptr, ngymuu.arjjoa(0), num, Encoding.UTF8);
		}
	}
	/// <summary>
	/// Native tensor wrapper. pinnedBuffer keeps the managed memory that the native tensor points
	/// into alive and pinned until the tensor is released.
	/// </summary>
	internal class ngymti : ngymrz
	{
		private ngymtj pinnedBuffer;

		public unsafe ngymtg fvvtbt
		{
			get
			{
				xbdwkq();
				ngymrs.ocfucj shapeInfo = default(ngymrs.ocfucj);
				try
				{
					// The native call fills shapeInfo, which ngymrs.oojbyx frees in finally, even
					// when building the ngymtg fails.
					ngymsn.nnhrxk(ngymsg.qugnhv.cdiewg((ngymrs.ocfuck*)whqyut, &shapeInfo));
					return new ngymtg(in shapeInfo);
				}
				finally
				{
					ngymrs.oojbyx(&shapeInfo);
				}
			}
			set
			{
				xbdwkq();
				ngymsk ngymsk = value.ipkrbu();
				try
				{
					// The temporary native shape from ipkrbu is freed by grhunt in finally,
					// whether or not the native call succeeds.
					ngymsn.nnhrxk(ngymsg.qugnhv.cdiewf((ngymrs.ocfuck*)whqyut, ngymsk.qudiam));
				}
				finally
				{
					ngymsk.grhunt();
				}
			}
		}

		public unsafe long fvvtbu
		{
			get
			{
				xbdwkq();
				nint result = default(nint);
				// The value comes back as a native-sized integer and is widened to long; qkadhf
				// treats it as a byte count.
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiewj((ngymrs.ocfuck*)whqyut, &result));
				return (long)result;
			}
		}

		public unsafe long fvvtbv
		{
			get
			{
				xbdwkq();
				nint result = default(nint);
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiewi((ngymrs.ocfuck*)whqyut, &result));
				return (long)result;
			}
		}

		public unsafe ngymrn fvvtbw
		{
			get
			{
				xbdwkq();
				ngymrn result = default(ngymrn);
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiewh((ngymrs.ocfuck*)whqyut, &result));
				return result;
			}
		}

		public unsafe ngymti(ngymrs.ocfuck* handle, bool ownsHandle = true)
			: base((nint)handle, ownsHandle)
		{
		}

		/// <summary>
		/// The native tensor is created over the buffer's pinned address, so the buffer is stored
		/// here to be freed only after the native tensor.
		/// </summary>
		public unsafe ngymti(ngymtj buffer, ngymtg shape, bool ownsHandle = true)
			: base((nint)CreateFromBuffer(buffer, shape), ownsHandle)
		{
			pinnedBuffer = buffer;
		}

		private unsafe static ngymrs.ocfuck* CreateFromBuffer(ngymtj buffer, ngymtg shape)
		{
			ngymrs.ocfuck* ptr = default(ngymrs.ocfuck*);
			ngymsk ngymsk = shape.ipkrbu();
			try
			{
				// Passes the buffer's element type, the shape and the pinned address; no data is
				// copied here.
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiewd(buffer.ueorly, ngymsk.qudiam, (void*)buffer.ueorlx, &ptr));
				return ptr;
			}
			finally
			{
				ngymsk.grhunt();
			}
		}

		public unsafe ngymti(ngymrn elementType, ngymtg shape)
			: base((nint)CreateAllocated(elementType, shape))
		{
		}

		private unsafe static ngymrs.ocfuck* CreateAllocated(ngymrn elementType, ngymtg shape)
		{
			ngymrs.ocfuck* ptr = default(ngymrs.ocfuck*);
			ngymsk ngymsk = shape.ipkrbu();
			try
			{
				// The native side allocates the memory itself, so no managed buffer needs to be
				// kept.
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiewe(elementType, ngymsk.qudiam, &ptr));
				return ptr;
			}
			finally
			{
				ngymsk.grhunt();
			}
		}

		public static ngymti qkadha<f>(f[] data, ngymtg shape) where f : unmanaged
		{
			// The array must hold at least as many elements as the shape needs: for shape [2, 3],
			// a 5-element array throws ArgumentException and a 6-element one passes.
			if (data.Length < shape.lhlygd)
			{
				throw new ArgumentException(string.Format(ngymut.arjjnx(78384), shape.lhlygd) + string.Format(ngymut.arjjnx(78400), data.Length));
			}
			return new ngymti(new ngymtk<f>(data), shape);
		}

		public static ngymti qkadhb(byte[] data)
		{
			// Wraps the bytes as a tensor whose first dimension is 1 and whose second is the byte
			// count.
			ngymtk<byte> buffer = new ngymtk<byte>(data);
			long[] array = new long[ngymuu.arjjoa(4)];
			array[0] = 1L;
			array[1] = data.Length;
			return new ngymti(buffer, new ngymtg(array));
		}

		public unsafe static ngymti qkadhc(ReadOnlySpan<byte> data, ngymtg shape, ngymrn elementType = ngymrn.ckhypf)
		{
			double num;
			// Picks a divisor for the element type that is used as the number of bytes per
			// element; element types outside the listed cases throw InvalidOperationException.
			switch ((int)elementType - ngymuu.arjjoa(4))
			{
			case 12:
				num = ngymuu.arjjod(11);
				break;
			case 3:
				num = ngymuu.arjjod(39);
				break;
			case 0:
				num = ngymuu.arjjod(11);
				break;
			case 1:
				num = ngymuu.arjjod(4);
				break;
			case 2:
				num = ngymuu.arjjod(4);
				break;
			case 4:
				num = ngymuu.arjjod(40);
				break;
			case 5:
				num = ngymuu.arjjod(24);
				break;
			case 6:
				num = ngymuu.arjjod(11);
				break;
			case 7:
				num = ngymuu.arjjod(4);
				break;
			case 8:
				num = ngymuu.arjjod(39);
				break;
			case 9:
				num = ngymuu.arjjod(40);
				break;
			case 10:
				num = ngymuu.arjjod(41);
				break;
			case 11:
				num = ngymuu.arjjod(24);
				break;
			case 13:
				num = ngymuu.arjjod(4);
				break;
			case 14:
				num = ngymuu.arjjod(39);
				break;
			case 15:
				num = ngymuu.arjjod(40);
				break;
			default:
				throw new InvalidOperationException(string.Format(ngymut.arjjnx(78437), elementType));
			}
			// Divides the byte length by the divisor to get how many elements the span can hold,
			// and rejects spans that hold fewer than the shape's element count.
			if ((double)data.Length / num < (double)shape.lhlygd)
			{
				throw new ArgumentException(string.Format(ngymut.arjjnx(78747), shape.lhlygd) + string.Format(ngymut.arjjnx(78762), (double)data.Length / num));
			}
			// The span is copied to a new array because a span cannot be pinned for the tensor's
			// lifetime; the pinned copy is then attached so that it is freed with the tensor.
			ngymtk<byte> buffer = new ngymtk<byte>(data.ToArray());
			ngymti tensor = qkadhd(buffer.ueorlx, shape, elementType);
			tensor.pinnedBuffer = buffer;
			return tensor;
		}

		/// <summary>
		/// Creates a tensor over caller-owned memory without keeping any buffer, so the caller must
		/// keep data valid for the tensor's whole life.
		/// </summary>
		public unsafe static ngymti qkadhd(nint data, ngymtg shape, ngymrn elementType = ngymrn.ckhypf)
		{
			ngymrs.ocfuck* ptr = default(ngymrs.ocfuck*);
			ngymsk ngymsk = shape.ipkrbu();
			try
			{
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiewd(elementType, ngymsk.qudiam, (void*)data, &ptr));
				return new ngymti(ptr);
			}
			finally
			{
				ngymsk.grhunt();
			}
		}

		public unsafe System.Span<f> qkadhf<f>() where f : unmanaged
		{
			// Length is the byte count divided by the element size, truncated: 24 bytes viewed as
			// float give 6 elements.
			return new System.Span<f>((void*)qkadhe(), (int)(fvvtbu / sizeof(f)));
		}

		public unsafe nint qkadhe()
		{
			xbdwkq();
			void* data = default(void*);
			ngymsn.nnhrxk(ngymsg.qugnhv.cdiewk((ngymrs.ocfuck*)whqyut, &data));
			return (nint)data;
		}

		protected unsafe override void yvaefx()
		{
			// The native tensor is released first and the pinned buffer second, so the memory is
			// never unpinned while native code can still refer to it.
			ngymsg.qugnhv.cdiewl((ngymrs.ocfuck*)whqyut);
			if (pinnedBuffer != null)
			{
				pinnedBuffer.Dispose();
				pinnedBuffer = null;
			}
		}
	}
	/// <summary>
	/// Base for managed buffers whose address is handed to native code, with the standard dispose
	/// pattern.
	/// </summary>
	internal abstract class ngymtj : IDisposable
	{
		private bool disposed;

		private readonly ngymrn elementType;

		public bool ueorlw
		{
			get
			{
				return disposed;
			}
			protected set
			{
				disposed = value;
			}
		}

		public nint ueorlx
		{
			get
			{
				// Reading the address after disposal throws ObjectDisposedException, so no freed
				// address is handed out.
				eunyuk();
				return xsfcrg();
			}
		}

		public ngymrn ueorly => elementType;

		protected abstract nint xsfcrg();

		public ngymtj(ngymrn elementType)
		{
			this.elementType = elementType;
		}

		protected void eunyuk()
		{
			if (ueorlw)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
		}

		public void Dispose()
		{
			eunyul(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// ohlgsa (managed cleanup) runs only on explicit Dispose; xsfcrh (freeing the pin) runs in
		/// both paths. The flag makes repeated calls do nothing.
		/// </summary>
		protected void eunyul(bool disposing)
		{
			if (!ueorlw)
			{
				if (disposing)
				{
					ohlgsa();
				}
				xsfcrh();
				ueorlw = true;
			}
		}

		~ngymtj()
		{
			eunyul(disposing: false);
		}

		protected virtual void ohlgsa()
		{
		}

		protected virtual void xsfcrh()
		{
		}
	}
	/// <summary>
	/// Pins a managed array so that its address stays fixed for native code until the buffer is
	/// disposed or finalized.
	/// </summary>
	internal class ngymtk<f> : ngymtj where f : unmanaged
	{
		private f[] data;

		private readonly GCHandle handle;

		public ngymtk(f[] values)
			: base(ResolveElementType())
		{
			data = values;
			// A pinned GCHandle stops the garbage collector from moving the array while ueorlx's
			// address is in use.
			handle = GCHandle.Alloc(values, GCHandleType.Pinned);
		}

		private static ngymrn ResolveElementType()
		{
			Type type = typeof(f);
			// Maps the element type's TypeCode, offset by a constant, to a native element type;
			// any type outside the ten cases throws NotSupportedException.
			return ((int)Type.GetTypeCode(type) - ngymuu.arjjoa(15)) switch
			{
				0 => (ngymrn)ngymuu.arjjoa(10), 
				1 => (ngymrn)ngymuu.arjjoa(42), 
				2 => (ngymrn)ngymuu.arjjoa(39), 
				3 => (ngymrn)ngymuu.arjjoa(24), 
				4 => (ngymrn)ngymuu.arjjoa(37), 
				5 => (ngymrn)ngymuu.arjjoa(26), 
				6 => (ngymrn)ngymuu.arjjoa(40), 
				7 => (ngymrn)ngymuu.arjjoa(119), 
				8 => (ngymrn)ngymuu.arjjoa(15), 
				9 => (ngymrn)ngymuu.arjjoa(9), 
				_ => throw new NotSupportedException(ngymut.arjjnx(78799) + type.Name + ngymut.arjjnx(78837)), 
			};
		}

		protected override nint xsfcrg()
		{
			return handle.AddrOfPinnedObject();
		}

		protected override void ohlgsa()
		{
			data = null;
		}

		protected override void xsfcrh()
		{
			// The IsAllocated check leaves the handle alone if it was never allocated or was
			// already freed.
			if (handle.IsAllocated)
			{
				handle.Free();
			}
		}

		public override string ToString()
		{
			return ngymut.arjjnx(78623) + handle.IsAllocated + ngymut.arjjnx(78631);
		}
	}
	/// <summary>
	/// Read/write list view over a native tensor collection with a count fixed at construction.
	/// Enumeration goes through the indexer, so each item yielded is a new wrapper.
	/// </summary>
	internal abstract class ngymtl : IReadOnlyList<ngymti>, IEnumerable<ngymti>, IEnumerable, IReadOnlyCollection<ngymti>
	{
		internal readonly unsafe ngymrs.ocfubs* cweqgy;

		private readonly int count;

		public int Count => count;

		public abstract ngymti swdylz { get; set;
		}

		public abstract ngymti this[int index]
		{
			get; set;
		}

		internal unsafe ngymtl(ngymrs.ocfubs* native, int count)
		{
			cweqgy = native;
			this.count = count;
		}

		internal unsafe void pkedcc()
		{
			// Throws ObjectDisposedException when the native pointer is null.
			if (cweqgy == null)
			{
				throw new ObjectDisposedException(ngymut.arjjnx(78633));
			}
		}

		public IEnumerator<ngymti> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
			{
				yield return this[i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
	internal class ngymtm : ngymtl
	{
		public override unsafe ngymti swdylz
		{
			get
			{
				pkedcc();
				ngymrs.ocfuck* ptr = default(ngymrs.ocfuck*);
				ngymsn.nnhrxk(ngymsg.qugnhv.cdierv(cweqgy, &ptr));
				// The wrapper uses the default ownsHandle of true, so each call returns a separate
				// object that owns the pointer it received.
				return new ngymti(ptr);
			}
			set
			{
				pkedcc();
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiero(cweqgy, (ngymrs.ocfuck*)value.xbdwkr()));
			}
		}

		public override unsafe ngymti this[int index]
		{
			get
			{
				// Reads are range-checked against Count before any native call; the setter passes
				// index straight to the native call.
				if (index < 0 || index >= Count)
				{
					throw new IndexOutOfRangeException(ngymut.arjjnx(78659));
				}
				pkedcc();
				ngymrs.ocfuck* ptr = default(ngymrs.ocfuck*);
				ngymsn.nnhrxk(ngymsg.qugnhv.cdieru(cweqgy, index, &ptr));
				return new ngymti(ptr);
			}
			set
			{
				pkedcc();
				// Passes the value's raw handle from xbdwkr; the list does not keep the managed
				// wrapper.
				ngymsn.nnhrxk(ngymsg.qugnhv.cdiern(cweqgy, index, (ngymrs.ocfuck*)value.xbdwkr()));
			}
		}

		public unsafe ngymtm(ngymrs.ocfubs* native, int count)
			: base(native, count)
		{
		}
	}
	/// <summary>
	/// Same contract as ngymtm but backed by a different set of native getters and setters.
	/// </summary>
	internal class ngymtn : ngymtl
	{
		public override unsafe ngymti swdylz
		{
			get
			{
				pkedcc();
				ngymrs.ocfuck* ptr = default(ngymrs.ocfuck*);
				ngymsn.nnhrxk(ngymsg.qugnhv.cdierx(cweqgy, &ptr));
				return new ngymti(ptr);
			}
			set
			{
				pkedcc();
				ngymsn.nnhrxk(ngymsg.qugnhv.cdierq(cweqgy, (ngymrs.ocfuck*)value.xbdwkr()));
			}
		}

		public override unsafe ngymti this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
				{
					throw new IndexOutOfRangeException(ngymut.arjjnx(78665));
				}
				pkedcc();
				ngymrs.ocfuck* ptr = default(ngymrs.ocfuck*);
				ngymsn.nnhrxk(ngymsg.qugnhv.cdierw(cweqgy, index, &ptr));
				return new ngymti(ptr);
			}
			set
			{
				pkedcc();
				ngymsn.nnhrxk(ngymsg.qugnhv.cdierp(cweqgy, index, (ngymrs.ocfuck*)value.xbdwkr()));
			}
		}

		public unsafe ngymtn(ngymrs.ocfubs* native, int count)
			: base(native, count)
		{
		}
	}
	internal static class ngymto
	{
		/// <summary>
		/// Clamps value into the range from min to max: 15 with 0 and 10 gives 10. The min test
		/// runs first, so when min &gt; max a value below min returns min and one above max returns
		/// max.
		/// </summary>
		public static int kbwpyt(int value, int min, int max)
		{
			if (value < min)
			{
				return min;
			}
			if (value > max)
			{
				return max;
			}
			return value;
		}
	}
	/// <summary>
	/// Orientation result: whether a 180-degree flip is needed and the winning score; it converts
	/// implicitly to that flag.
	/// </summary>
	internal readonly struct ngymtp : IEquatable<ngymtp>
	{
		private readonly bool isRotated;

		private readonly float score;

		public bool ulcngg => isRotated;

		public float ulcngh => score;

		public static implicit operator bool(ngymtp instance)
		{
			return instance.ulcngg;
		}

		public ngymtp(bool isRotated, float score)
		{
			this.isRotated = isRotated;
			this.score = score;
		}

		internal ngymtp(ReadOnlySpan<float> scores, double threshold)
		{
			isRotated = false;
			score = ngymuu.arjjoc(9);
			float maxScore = ngymuu.arjjoc(9);
			int maxIndex = 0;
			// Tracks the first strictly highest score; ties keep the earlier index. An empty span
			// leaves isRotated false and score at its starting value.
			for (int i = 0; i < scores.Length; i++)
			{
				if (scores[i] > maxScore)
				{
					maxScore = scores[i];
					maxIndex = i;
				}
				// The flag is set only when the winning index leaves a remainder of 1 under
				// ngymuu.arjjoa(4) and its score is strictly above threshold.
				isRotated = (maxIndex % ngymuu.arjjoa(4) != 1) ? false : (maxScore > threshold);
				score = maxScore;
			}
		}

		public bool Equals(ngymtp other)
		{
			if (EqualityComparer<bool>.Default.Equals(isRotated, other.isRotated))
			{
				return EqualityComparer<float>.Default.Equals(score, other.score);
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (obj is ngymtp)
			{
				return Equals((ngymtp)obj);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return EqualityComparer<bool>.Default.GetHashCode(isRotated) * ngymuu.arjjoa(3) + EqualityComparer<float>.Default.GetHashCode(score);
		}

		public void nhfaem(dkt image)
		{
			if (ulcngg)
			{
				// Rotates the image in place, using the same object as both source and
				// destination.
				dgu.Rotate(image, image, dkg.Cw180);
			}
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(ngymut.arjjnx(81237));
			stringBuilder.Append(ngymut.arjjnx(81230));
			// AppendMembers always returns true, so the extra character is always appended before
			// the closing one.
			if (AppendMembers(stringBuilder))
			{
				stringBuilder.Append((char)ngymuu.arjjoa(27));
			}
			stringBuilder.Append((char)ngymuu.arjjoa(53));
			return stringBuilder.ToString();
		}

		private bool AppendMembers(StringBuilder builder)
		{
			builder.Append(ngymut.arjjnx(81266));
			builder.Append(ulcngg.ToString());
			builder.Append(ngymut.arjjnx(81562));
			builder.Append(ulcngh.ToString());
			return true;
		}

		public static bool operator !=(ngymtp left, ngymtp right)
		{
			return !(left == right);
		}

		public static bool operator ==(ngymtp left, ngymtp right)
		{
			return left.Equals(right);
		}
	}
}
