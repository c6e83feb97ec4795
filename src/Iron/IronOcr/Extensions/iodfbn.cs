/*
 * Builds a fixed tree of iodewc values once, in the static constructor. One root value comes from
 * iodiio.agynar, and every other value combines an earlier field with another agynar result, so
 * fields that share a parent share that part. All fields are static and read-only, so callers only
 * read them.
 */
using System.Web;
using System.Web.Security;
using System.Xml.Serialization;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
	internal sealed class iodfbn
	{
		public static readonly iodewc	dhspcp;
		public static readonly iodewc	dhspcq;
		public static readonly iodewc	dhspcr;
		public static readonly iodewc	dhspcs;
		public static readonly iodewc	dhspct;
		public static readonly iodewc	dhspcu;
		public static readonly iodewc	dhspcv;
		public static readonly iodewc	dhspcw;
		public static readonly iodewc	dhspcx;
		public static readonly iodewc	dhspcy;
		public static readonly iodewc	dhspcz;
		public static readonly iodewc	dhspda;
		public static readonly iodewc	dhspdb;
		public static readonly iodewc	dhspdc;
		public static readonly iodewc	dhspdd;
		public static readonly iodewc	dhspde;
		public static readonly iodewc	dhspdf;
		public static readonly iodewc	dhspdg;
		public static readonly iodewc	dhspdh;
		public static readonly iodewc	dhspdi;
		public static readonly iodewc	dhspdj;
		public static readonly iodewc	dhspdk;
		public static readonly iodewc	dhspdl;
		public static readonly iodewc	dhspdm;
		public static readonly iodewc	dhspdn;
		public static readonly iodewc	dhspdo;
		public static readonly iodewc	dhspdp;
		public static readonly iodewc	dhspdq;

		/// <summary>
		/// Private, so no instance is ever made; only the static fields are used.
		/// </summary>
		private iodfbn()
		{
			
		}
		
		static iodfbn()
		{
			// Root of the tree; six fields below are built directly on it.
			dhspcp = new iodewc(iodiio.agynar(@"", 60315));
			dhspcq = new iodewc( dhspcp + iodiio.agynar(@"", 62784));
			dhspcr = new iodewc( dhspcp + iodiio.agynar(@"", 61283));
			dhspcs = new iodewc( dhspcp + iodiio.agynar(@"", 62943));
			dhspct = new iodewc( dhspcp + iodiio.agynar(@"", 61766));
			// Children of dhspct. Each field must be built after its parent, because a field
			// assigned later in this constructor would still hold its default here.
			dhspcu = new iodewc( dhspct + iodiio.agynar(@"", 62276));
			dhspcv = new iodewc( dhspct + iodiio.agynar(@"", 58899));
			dhspcw = new iodewc( dhspct + iodiio.agynar(@"", 63481));
			dhspcx = new iodewc( dhspcp + iodiio.agynar(@"", 58855));
			dhspcy = new iodewc( dhspcx + iodiio.agynar(@"", 59922));
			dhspcz = new iodewc( dhspcx + iodiio.agynar(@"", 62276));
			dhspda = new iodewc( dhspcp + iodiio.agynar(@"", 63583));
			dhspdb = new iodewc( dhspda + iodiio.agynar(@"", 59922));
			// dhspdc sits three levels below the root (dhspcp, dhspda, dhspdb, dhspdc) and is the
			// parent of every field from dhspdd to dhspdq.
			dhspdc = new iodewc( dhspdb + iodiio.agynar(@"", 59922));
			dhspdd = new iodewc( dhspdc + iodiio.agynar(@"", 59922));
			// The same agynar arguments recur under different parents: 62276 also builds dhspcu
			// and dhspcz, which gives parallel children.
			dhspde = new iodewc( dhspdc + iodiio.agynar(@"", 62276));
			dhspdf = new iodewc( dhspdc + iodiio.agynar(@"", 58899));
			dhspdg = new iodewc( dhspdc + iodiio.agynar(@"", 63481));
			dhspdh = new iodewc( dhspdc + iodiio.agynar(@"", 62862));
			dhspdi = new iodewc( dhspdc + iodiio.agynar(@"", 63115));
			dhspdj = new iodewc( dhspdc + iodiio.agynar(@"", 63396));
			dhspdk = new iodewc( dhspdc + iodiio.agynar(@"", 61887));
			dhspdl = new iodewc( dhspdc + iodiio.agynar(@"", 59677));
			dhspdm = new iodewc( dhspdc + iodiio.agynar(@"", 63213));
			dhspdn = new iodewc( dhspdc + iodiio.agynar(@"", 61590));
			dhspdo = new iodewc( dhspdc + iodiio.agynar(@"", 62414));
			dhspdp = new iodewc( dhspdc + iodiio.agynar(@"", 60696));
			dhspdq = new iodewc( dhspdc + iodiio.agynar(@"", 61295));
		}
	}
}
