/*
 * Holds a NUL-terminated UTF-8 copy of a string in unmanaged HGlobal memory, exposed through
 * ubvcgw, and frees that memory once on Dispose. Static helpers also decode native UTF-8 pointers
 * back into strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqagz : tlqaav, IDisposable
	{
		private tlqagz(string value)
		{
			this.ubvcgw = tlqagz.quh(value);
		}

		public void Dispose()
		{
			if (this.ubvcgw != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.ubvcgw);
				// Zeroing the handle makes a repeated Dispose do nothing.
				this.ubvcgw = IntPtr.Zero;
			}
		}

		internal static tlqaav hmksbw(string value)
		{
			return new tlqagz(value);
		}

		internal static IntPtr quh(string value)
		{
			IntPtr result;
			if (value == null)
			{
				result = IntPtr.Zero;
			}
			else
			{
				byte[] bytes = Encoding.UTF8.GetBytes(value);
				// One extra byte holds the NUL terminator; "é" takes 2 UTF-8 bytes, so 3 bytes are
				// allocated.
				IntPtr intPtr = Marshal.AllocHGlobal(bytes.Length + 1);
				Marshal.Copy(bytes, 0, intPtr, bytes.Length);
				Marshal.WriteByte(intPtr + bytes.Length, 0);
				result = intPtr;
			}
			return result;
		}

		internal static string hmksbw(IntPtr pointer)
		{
			byte[] array = tlqagt.lgrmgc(pointer);
			string result;
			// A null byte array gives null and an empty one gives an empty string.
			if (array == null)
			{
				result = null;
			}
			else if (array.Length == 0)
			{
				result = string.Empty;
			}
			else
			{
				result = Encoding.UTF8.GetString(array, 0, array.Length);
			}
			return result;
		}

		internal static string hmksbx(IntPtr pointer)
		{
			string result = tlqagz.hmksbw(pointer);
			// The string is decoded before the pointer is passed to tlqaau.aljoky.
			tlqaau.aljoky(pointer);
			return result;
		}

		public IntPtr ubvcgw
		{
			get
			{
				return this.handle;
			}
			private set
			{
				this.handle = value;
			}
		}

		private IntPtr handle;
	}
}
