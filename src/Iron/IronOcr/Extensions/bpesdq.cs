using System;
namespace IronOcr.Extensions
{
	internal sealed class bpesdq
	{
		private string firstKey;
		private string secondKey;
		private int identifier;
		private DateTime? expiryDate;
		private int? firstLimit;
		private int? secondLimit;
		private string firstTag;
		private string secondTag;
		private string owner;
		private bpesdp kind;
		public bpesdp psuayw
		{
			get
			{
				return kind;
			}
			set
			{
				kind = value;
			}
		}
		public string psuayx
		{
			get
			{
				return firstKey;
			}
			set
			{
				firstKey = value;
			}
		}
		public string psuayy
		{
			get
			{
				return secondKey;
			}
			set
			{
				secondKey = value;
			}
		}
		public int psuayz
		{
			get
			{
				return identifier;
			}
			set
			{
				identifier = value;
			}
		}
		public string psuaza
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}
		public DateTime? psuazb
		{
			get
			{
				return expiryDate;
			}
			set
			{
				if (value.HasValue)
				{
					expiryDate = value.Value.Date;
				}
				else
				{
					expiryDate = null;
				}
			}
		}
		public int? psuazc
		{
			get
			{
				return firstLimit;
			}
			set
			{
				firstLimit = value;
			}
		}
		public int? psuazd
		{
			get
			{
				return secondLimit;
			}
			set
			{
				secondLimit = value;
			}
		}
		public string psuaze
		{
			get
			{
				return firstTag;
			}
			set
			{
				firstTag = value;
			}
		}
		public string psuazf
		{
			get
			{
				return secondTag;
			}
			set
			{
				secondTag = value;
			}
		}
		public string infqdt(int aak = -1)
		{
			bpesdt signer = new bpesdt((bpesbc)bperzy.gxyiok(psuayy, psuayx));
			bpesds payload = new bpesds
			{
				whnber = psuayz.ToString(),
				whnbes = psuaza
			};
			if (psuazb.HasValue)
			{
				payload.whnbeu = psuazb.Value;
			}
			bpesdm limits = new bpesdm();
			if (psuazc.HasValue)
			{
				limits.wodkaq = psuazc.Value;
			}
			if (psuazd.HasValue)
			{
				limits.wodkar = psuazd.Value;
			}
			if (limits.wodkaq.HasValue || limits.wodkar.HasValue)
			{
				payload.whnbfc.Add(limits);
			}
			if (!string.IsNullOrEmpty(psuaze))
			{
				bpesdk firstEntry = new bpesdk();
				firstEntry.solwgz = psuaze;
				payload.whnbfc.Add(firstEntry);
			}
			if (!string.IsNullOrEmpty(psuazf))
			{
				bpesdl secondEntry = new bpesdl();
				secondEntry.dqbmdo = psuazf;
				payload.whnbfc.Add(secondEntry);
			}
			signer.xbgnnk(payload);
			signer.xbgnnn();
			string format;
			if (psuayw == bpesdp.kcwwpo)
			{
				format = bpespg.pyapmn(bpeuss.vskuhw("", 61331), bpeusp.vskuhm(835));
			}
			else
			{
				format = bpespg.pyapmn(bpeuss.vskuhw("", 58608), bpeusp.vskuhm(834));
			}
			string text = signer.xbgnmy(format);
			if (aak > bpeusp.vskuhm(2))
			{
				text = bpesbf.hhpqco(text, aak);
			}
			return text;
		}
		public bool infqdu(string aal)
		{
			if (aal == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59661), bpeusp.vskuhm(836)));
			}
			bpesdt verifier = new bpesdt((bpesbc)bperzy.gxyiok(psuayy, psuayx));
			verifier.xbgnnq(aal);
			return verifier.xbgnno();
		}
		public void infqdv(bperzx aam = bperzx.rpbhro)
		{
			bperzy settings = new bperzy(aam);
			settings.gxyion();
			psuayx = settings.xlrfko;
			psuayy = settings.xlrfkn;
		}
	}
}
