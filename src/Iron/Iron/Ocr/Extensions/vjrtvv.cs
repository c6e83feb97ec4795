/*
 * Holds a flat block of numeric, pointer and flag fields, and its parameterless constructor fills
 * each one from vjruap constants, IntPtr.Zero or -1.
 */
using System;
namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// A C# struct lays out its fields sequentially by default, so their order and types fix the
	/// layout of any copy marshaled to native memory; reordering them changes that layout.
	/// </summary>
	internal struct vjrtvv
	{
		internal uint ixabfc;
		internal uint ixabfd;
		internal int ixabfe;
		internal int ixabff;
		internal nint ixabfg;
		internal double ixabfh;
		internal double ixabfi;
		internal double ixabfj;
		internal double ixabfk;
		internal double ixabfl;
		internal double ixabfm;
		internal double ixabfn;
		internal double ixabfo;
		internal double ixabfp;
		internal double ixabfq;
		internal double ixabfr;
		internal int ixabfs;
		internal double ixabft;
		internal double ixabfu;
		internal double ixabfv;
		internal double ixabfw;
		internal double ixabfx;
		internal double ixabfy;
		internal uint ixabfz;
		internal uint ixabga;
		internal uint ixabgb;
		internal uint ixabgc;
		internal uint ixabgd;
		internal uint ixabge;
		internal uint ixabgf;
		internal uint ixabgg;
		internal int ixabgh;
		internal float ixabgi;
		internal IntPtr ixabgj;
		internal int ixabgk;
		internal int ixabgl;
		/// <summary>
		/// Only an explicit new vjrtvv() runs this constructor. default(vjrtvv), array elements and
		/// uninitialised fields get zeroed fields instead, so ixabgl is 0 there rather than -1.
		/// </summary>
		public vjrtvv()
		{
			ixabfc = (uint)vjruap.xybvfi(0);
			ixabfd = (uint)vjruap.xybvfi(0);
			ixabfe = vjruap.xybvfi(0);
			ixabff = vjruap.xybvfi(0);
			ixabfg = IntPtr.Zero;
			ixabfh = vjruap.xybvfl(1);
			ixabfi = vjruap.xybvfl(1);
			ixabfj = vjruap.xybvfl(1);
			ixabfk = vjruap.xybvfl(1);
			ixabfl = vjruap.xybvfl(23);
			ixabfm = vjruap.xybvfl(23);
			ixabfn = vjruap.xybvfl(1);
			ixabfo = vjruap.xybvfl(1);
			ixabfp = vjruap.xybvfl(1);
			ixabfq = vjruap.xybvfl(1);
			ixabfr = vjruap.xybvfl(1);
			ixabfs = vjruap.xybvfi(0);
			ixabft = vjruap.xybvfl(1);
			ixabfu = vjruap.xybvfl(1);
			ixabfv = vjruap.xybvfl(1);
			ixabfw = vjruap.xybvfl(1);
			ixabfx = vjruap.xybvfl(1);
			ixabfy = vjruap.xybvfl(1);
			ixabfz = (uint)vjruap.xybvfi(0);
			ixabga = (uint)vjruap.xybvfi(0);
			ixabgb = (uint)vjruap.xybvfi(0);
			ixabgc = (uint)vjruap.xybvfi(67);
			ixabgd = (uint)vjruap.xybvfi(0);
			ixabge = (uint)vjruap.xybvfi(0);
			ixabgf = (uint)vjruap.xybvfi(0);
			ixabgg = (uint)vjruap.xybvfi(67);
			ixabgh = vjruap.xybvfi(0);
			ixabgi = vjruap.xybvfk(22);
			ixabgj = IntPtr.Zero;
			ixabgk = vjruap.xybvfi(1);
			ixabgl = -1;
		}
	}
}
