/*
 * A sequentially laid out value type whose field order, types and sizes define the bytes marshaled
 * to native code. It holds two leading unsigned integers followed by a long run of int, nint and
 * float fields. Its parameterless constructor gives every field a starting value.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;
namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Sequential layout keeps fields in declaration order in unmanaged memory, so inserting,
	/// removing, reordering or retyping any field shifts every later offset; nint fields are
	/// pointer-sized, so the struct's total size differs between 32-bit and 64-bit processes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct oxyjac
	{
		internal uint acalwn;
		internal uint acalwo;
		internal int acalwp;
		internal nint acalwq;
		internal int acalwr;
		internal nint acalws;
		internal int acalwt;
		internal nint acalwu;
		internal int acalwv;
		internal nint acalww;
		internal int acalwx;
		internal nint acalwy;
		internal int acalwz;
		internal nint acalxa;
		internal int acalxb;
		internal int acalxc;
		internal int acalxd;
		internal nint acalxe;
		internal int acalxf;
		internal int acalxg;
		internal int acalxh;
		internal int acalxi;
		internal float acalxj;
		internal float acalxk;
		internal float acalxl;
		internal int acalxm;
		internal float acalxn;
		internal float acalxo;
		internal float acalxp;
		internal float acalxq;
		internal float acalxr;
		internal float acalxs;
		internal float acalxt;
		internal int acalxu;
		internal nint acalxv;
		internal int acalxw;
		internal nint acalxx;
		internal int acalxy;
		internal nint acalxz;
		internal int acalya;
		internal nint acalyb;
		internal int acalyc;
		internal nint acalyd;
		internal int acalye;
		internal nint acalyf;
		internal int acalyg;
		internal nint acalyh;
		internal int acalyi;
		internal nint acalyj;
		internal int acalyk;
		internal nint acalyl;
		internal int acalym;
		internal nint acalyn;
		internal int acalyo;
		internal nint acalyp;
		internal int acalyq;
		internal nint acalyr;
		internal int acalys;
		internal int acalyt;
		internal int acalyu;
		internal nint acalyv;
		internal int acalyw;
		internal int acalyx;
		internal int acalyy;
		/// <summary>
		/// An explicit parameterless struct constructor runs only for new oxyjac(); default(oxyjac)
		/// and newly created arrays bypass it and leave every field zeroed, which can differ from
		/// the values set here.
		/// </summary>
		public oxyjac()
		{
			acalwn = (uint)oxyjch.gvdrlk(0);
			acalwo = (uint)oxyjch.gvdrlk(0);
			acalwp = oxyjch.gvdrlk(0);
			// Pointer fields start at default(nint), a null address, so native code sees no buffer
			// until one is assigned.
			acalwq = default(nint);
			acalwr = oxyjch.gvdrlk(0);
			acalws = default(nint);
			acalwt = oxyjch.gvdrlk(0);
			acalwu = default(nint);
			acalwv = oxyjch.gvdrlk(0);
			acalww = default(nint);
			acalwx = oxyjch.gvdrlk(0);
			acalwy = default(nint);
			acalwz = oxyjch.gvdrlk(0);
			acalxa = default(nint);
			acalxb = oxyjch.gvdrlk(0);
			acalxc = oxyjch.gvdrlk(0);
			acalxd = oxyjch.gvdrlk(0);
			acalxe = default(nint);
			acalxf = oxyjch.gvdrlk(0);
			acalxg = oxyjch.gvdrlk(0);
			acalxh = oxyjch.gvdrlk(0);
			acalxi = oxyjch.gvdrlk(0);
			// Float fields take their starting value from oxyjch.gvdrlm(4), while the integer
			// fields use oxyjch.gvdrlk(0); changing either helper changes every field set through
			// it.
			acalxj = oxyjch.gvdrlm(4);
			acalxk = oxyjch.gvdrlm(4);
			acalxl = oxyjch.gvdrlm(4);
			acalxm = oxyjch.gvdrlk(0);
			acalxn = oxyjch.gvdrlm(4);
			acalxo = oxyjch.gvdrlm(4);
			acalxp = oxyjch.gvdrlm(4);
			acalxq = oxyjch.gvdrlm(4);
			acalxr = oxyjch.gvdrlm(4);
			acalxs = oxyjch.gvdrlm(4);
			acalxt = oxyjch.gvdrlm(4);
			acalxu = oxyjch.gvdrlk(0);
			acalxv = default(nint);
			acalxw = oxyjch.gvdrlk(0);
			acalxx = default(nint);
			acalxy = oxyjch.gvdrlk(0);
			acalxz = default(nint);
			acalya = oxyjch.gvdrlk(0);
			acalyb = default(nint);
			acalyc = oxyjch.gvdrlk(0);
			acalyd = default(nint);
			acalye = oxyjch.gvdrlk(0);
			acalyf = default(nint);
			acalyg = oxyjch.gvdrlk(0);
			acalyh = default(nint);
			acalyi = oxyjch.gvdrlk(0);
			acalyj = default(nint);
			acalyk = oxyjch.gvdrlk(0);
			acalyl = default(nint);
			acalym = oxyjch.gvdrlk(0);
			acalyn = default(nint);
			acalyo = oxyjch.gvdrlk(0);
			acalyp = default(nint);
			acalyq = oxyjch.gvdrlk(0);
			acalyr = default(nint);
			acalys = oxyjch.gvdrlk(0);
			acalyt = oxyjch.gvdrlk(0);
			acalyu = oxyjch.gvdrlk(0);
			acalyv = default(nint);
			acalyw = oxyjch.gvdrlk(0);
			acalyx = oxyjch.gvdrlk(0);
			acalyy = oxyjch.gvdrlk(0);
		}
	}
}
