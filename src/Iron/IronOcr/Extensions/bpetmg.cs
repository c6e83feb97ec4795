/*
 * Bundles one byte-based converter of each kind into a single object exposed through the
 * bpetti<byte> and bpetth members. The constructor creates every owned converter once, so each
 * getter returns the same instance for the whole life of this object. The one exception is tyxfed,
 * which is not owned here and hands back the shared static bpetno.xmitik.
 */
namespace IronOcr.Extensions
{
    /// <summary>
    /// Holds the byte based converters.
    /// </summary>
	internal sealed class bpetmg : bpetti<byte>, bpetth
	{
		private readonly bpettg<byte> xtjigh;
		private readonly bpettf<byte> xtjigi;
		private readonly bpettj xtjigj;
		private readonly bpettl<byte> xtjigk;
		private readonly bpettk<byte> xtjigl;
		private readonly bpettm xtjigm;
		private readonly bpettn xtjign;
		private readonly bpetto<byte> xtjigo;
		/// <summary>
		/// All eight fields are filled here and are readonly, so no getter can return null after
		/// construction.
		/// </summary>
		public bpetmg()
		{
			xtjigh = new bpetmf();
			xtjigi = new bpetme();
			xtjigj = new bpetmh();
			xtjigk = new bpetmj();
			xtjigl = new bpetmi();
			xtjigm = new bpetmk();
			xtjign = new bpetml();
			xtjigo = new bpetmm();
		}

		public bpettg<byte> tyxfdz
		{
			get
			{
				return xtjigh;
			}
		}

		public bpettf<byte> tyxfea
		{
			get
			{
				return xtjigi;
			}
		}

		public bpettj qtavqa
		{
			get
			{
				return xtjigj;
			}
		}

		public bpettl<byte> tyxfeb
		{
			get
			{
				return xtjigk;
			}
		}

		public bpettk<byte> tyxfec
		{
			get
			{
				return xtjigl;
			}
		}

		public bpettm qtavqd
		{
			get
			{
				return xtjigm;
			}
		}

		public bpettn qtavqe
		{
			get
			{
				return xtjign;
			}
		}

		public bpetxl<byte> tyxfed
		{
			get
			{
				return bpetno.xmitik;
			}
		}

		public bpetto<byte> tyxfee
		{
			get
			{
				return xtjigo;
			}
		}
	}
}
