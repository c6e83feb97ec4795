/*
 * Implements bpesam as a read-only singleton with no state of its own: each property reads a value
 * from bpesgi, bpesgh or bpesga, or reports whether the process is 64-bit.
 */
using System;
using System.Diagnostics;
namespace IronOcr.Extensions
{
	internal sealed class bpesbn : bpesam
	{
		public bool tcfyns
		{
			get
			{
				return bpesgi.ajrgjs;
			}
		}
		public string tcfynt
		{
			get
			{
				return bpesgi.ajrgjt;
			}
		}
		public bool tcfynu
		{
			get
			{
				return bpesgh.seaurc(null);
			}
		}
		public string tcfynw
		{
			get
			{
				return bpesga.yrvrxm;
			}
		}
		public string tcfyny
		{
			get
			{
				return this.tcfynw;
			}
		}
		public int tcfynv
		{
			get
			{
				int result;
				try
				{
					result = bpesga.yrvrxn;
				}
				catch (Exception)
				{
					// If reading the count throws, it falls back to counting running processes
					// that share this process's name, so a lone instance yields 1.
					result = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length;
				}
				return result;
			}
		}
		public string tcfynx
		{
			get
			{
				return bpesgh.seaurd();
			}
		}
		public bool tcfynz
		{
			get
			{
				return Environment.Is64BitProcess;
			}
		}
		public static readonly bpesbn gogpms = new bpesbn();
		public string twnwdl(bpesar source)
		{
			string result;
			// A null source yields an empty string instead of throwing.
			if (source != null)
			{
				result = source.xcsrmv;
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}
	}
}
