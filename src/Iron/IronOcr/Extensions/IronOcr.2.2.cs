/*
 * Helpers for pixel and buffer code. MemoryUtil copies and fills raw memory: it calls the C
 * runtime memcpy or memset exported by ntdll.dll when a runtime platform check passes, and
 * otherwise runs a managed loop. ThreadSafeRandom puts a lock around each Random call it
 * overrides. RgbaColor holds four mutable byte channels that convert to and from
 * System.Drawing.Color.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
	internal static class MemoryUtil
	{
		[DllImport("ntdll.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
		private unsafe static extern byte* NativeCopy(byte* destination, byte* source, int count);

		[DllImport("ntdll.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
		private unsafe static extern byte* NativeSet(byte* destination, int value, int count);

		/// <summary>
		/// Passes the work to the pointer overload and returns the original destination handle.
		/// </summary>
		public unsafe static IntPtr Copy(IntPtr destination, IntPtr source, int count)
		{
			MemoryUtil.Copy((byte*)destination.ToPointer(), (byte*)source.ToPointer(), count);
			return destination;
		}

		/// <summary>
		/// The caller must make sure both regions hold at least count bytes. A count of zero copies
		/// nothing.
		/// </summary>
		public unsafe static byte* Copy(byte* destination, byte* source, int count)
		{
			bool useNative = NativeLibraryLoader.RuntimeInformation.IsOSPlatform((NativeLibraryLoader.OSPlatform)bpeusp.vskuhm(2));
			if (useNative)
			{
				return MemoryUtil.NativeCopy(destination, source, count);
			}
			// Splits count into whole uint-sized chunks and a leftover byte count. The first loop
			// moves one uint per step, and the second loop copies the bytes that remain.
			int words = count >> bpeusp.vskuhm(3);
			int bytes = count & bpeusp.vskuhm(4);
			uint* wordDestination = (uint*)destination;
			uint* wordSource = (uint*)source;
			for (; words != 0; words -= bpeusp.vskuhm(0))
			{
				*wordDestination = *wordSource;
				wordDestination = (uint*)((byte*)wordDestination + bpeusp.vskuhm(5));
				wordSource = (uint*)((byte*)wordSource + bpeusp.vskuhm(5));
			}
			// The byte loop starts where the uint loop stopped, so no byte is copied twice.
			byte* byteDestination = (byte*)wordDestination;
			byte* byteSource = (byte*)wordSource;
			for (; bytes != 0; bytes -= bpeusp.vskuhm(0))
			{
				*byteDestination = *byteSource;
				byteDestination += bpeusp.vskuhm(0);
				byteSource += bpeusp.vskuhm(0);
			}
			// Returns the start of destination, just as memcpy does.
			return destination;
		}

		public unsafe static IntPtr Set(IntPtr destination, int value, int count)
		{
			MemoryUtil.Set((byte*)destination.ToPointer(), value, count);
			return destination;
		}

		/// <summary>
		/// Only the low byte of value is written, as with memset.
		/// </summary>
		public unsafe static byte* Set(byte* destination, int value, int count)
		{
			bool useNative = NativeLibraryLoader.RuntimeInformation.IsOSPlatform((NativeLibraryLoader.OSPlatform)bpeusp.vskuhm(2));
			if (useNative)
			{
				return MemoryUtil.NativeSet(destination, value, count);
			}
			int words = count >> bpeusp.vskuhm(3);
			byte fillByte = (byte)value;
			int bytes = count & bpeusp.vskuhm(4);
			uint* wordDestination = (uint*)destination;
			// Multiplying by 0x01010101 repeats the byte in all four bytes of the uint. For
			// example, 0xAB becomes 0xABABABAB, so one uint store fills four bytes.
			uint fillWord = (uint)fillByte * 0x01010101u;
			for (; words != 0; words -= bpeusp.vskuhm(0))
			{
				*wordDestination = fillWord;
				wordDestination = (uint*)((byte*)wordDestination + bpeusp.vskuhm(5));
			}
			byte* byteDestination = (byte*)wordDestination;
			for (; bytes != 0; bytes -= bpeusp.vskuhm(0))
			{
				*byteDestination = fillByte;
				byteDestination += bpeusp.vskuhm(0);
			}
			return destination;
		}
	}

	/// <summary>
	/// Each override takes the same lock before calling Random, because the base generator's
	/// internal state must not be changed by two threads at once.
	/// </summary>
	internal sealed class ThreadSafeRandom : Random
	{
		public ThreadSafeRandom()
		{
		}

		public ThreadSafeRandom(int seed) : base(seed)
		{
		}

		public override int Next()
		{
			lock (this.syncRoot)
			{
				return base.Next();
			}
		}

		public override int Next(int maxValue)
		{
			lock (this.syncRoot)
			{
				return base.Next(maxValue);
			}
		}

		public override int Next(int minValue, int maxValue)
		{
			lock (this.syncRoot)
			{
				return base.Next(minValue, maxValue);
			}
		}

		public override void NextBytes(byte[] buffer)
		{
			lock (this.syncRoot)
			{
				base.NextBytes(buffer);
			}
		}

		public override double NextDouble()
		{
			lock (this.syncRoot)
			{
				return base.NextDouble();
			}
		}

		/// <summary>
		/// The lock object is private, so outside code cannot take this lock and block the
		/// generator.
		/// </summary>
		private object syncRoot = new object();
	}

	internal sealed class RgbaColor
	{
		public System.Drawing.Color Color
		{
			get
			{
				// FromArgb takes alpha first, so A comes before the colour channels.
				return System.Drawing.Color.FromArgb((int)this.A, (int)this.R, (int)this.G, (int)this.B);
			}
			set
			{
				this.R = value.R;
				this.G = value.G;
				this.B = value.B;
				this.A = value.A;
			}
		}

		public RgbaColor()
		{
			this.R = (byte)bpeusp.vskuhm(2);
			this.G = (byte)bpeusp.vskuhm(2);
			this.B = (byte)bpeusp.vskuhm(2);
			this.A = (byte)bpeusp.vskuhm(51);
		}

		/// <summary>
		/// Alpha is not a parameter here, so it is set to the same value the parameterless
		/// constructor uses.
		/// </summary>
		public RgbaColor(byte red, byte green, byte blue)
		{
			this.R = red;
			this.B = blue;
			this.A = (byte)bpeusp.vskuhm(51);
			this.G = green;
		}

		public RgbaColor(byte red, byte green, byte blue, byte alpha)
		{
			this.R = red;
			this.A = alpha;
			this.G = green;
			this.B = blue;
		}

		public RgbaColor(System.Drawing.Color color)
		{
			this.R = color.R;
			this.B = color.B;
			this.G = color.G;
			this.A = color.A;
		}

		/// <summary>
		/// The index constants give each channel's byte offset in a four-byte pixel stored in B, G,
		/// R, A order. For example, the bytes [10, 20, 30, 255] read as B=10, G=20, R=30, A=255.
		/// </summary>
		public const short RedIndex = 2;

		public const short GreenIndex = 1;

		public const short BlueIndex = 0;

		public const short AlphaIndex = 3;

		public byte R;

		public byte G;

		public byte B;

		public byte A;
	}
}
