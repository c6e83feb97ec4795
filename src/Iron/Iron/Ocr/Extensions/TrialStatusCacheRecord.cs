/*
 * Caches a trial expiry date for a machine id and signs it together with the detail and cypgdc so
 * that a changed cache can be detected. The copying constructor takes only MachineId from the
 * source and then signs. vjwnki requires a detail, an expiry date and a stored signature before it
 * compares signatures.
 */
using System;

namespace Iron.Ocr.Extensions
{
	[oxyixl("TrialStatusCache")]
	[oxyixm(true)]
	internal class TrialStatusCacheRecord : oxyixk<TrialStatusCacheRecord>
	{
		private string machineId;

		private DateTime? trialExpirationDate;

		[Newtonsoft.Json.JsonPropertyAttribute("MachineId")]
		public string MachineId
		{
			get
			{
				return machineId;
			}
			set
			{
				machineId = value;
			}
		}

		[Newtonsoft.Json.JsonPropertyAttribute("TrialExpirationDate")]
		public DateTime? TrialExpirationDate
		{
			get
			{
				return trialExpirationDate;
			}
			set
			{
				trialExpirationDate = value;
			}
		}

		public override string vjwnkj
		{
			get
			{
				// A null MachineId becomes empty text, so this property never returns null.
				string value = MachineId;
				if (value == null)
				{
					value = string.Empty;
				}
				return value;
			}
		}

		public TrialStatusCacheRecord()
			: base()
		{
		}

		public TrialStatusCacheRecord(TrialStatusCacheRecord source, string detail, DateTime expirationDate)
		{
			MachineId = source.MachineId;
			cypgda = detail;
			TrialExpirationDate = expirationDate;
			// Set last because the signature covers the detail, MachineId and expiry; cypgdc is
			// also signed, so changing any of these afterwards makes vjwnki false.
			cypgdd = vvqjpe();
		}

		[Newtonsoft.Json.JsonIgnoreAttribute]
		public override bool vjwnki
		{
			get
			{
				if (!string.IsNullOrEmpty(cypgda) && TrialExpirationDate.HasValue && !string.IsNullOrEmpty(cypgdd))
				{
					return cypgdd == vvqjpe();
				}
				return false;
			}
		}

		public override string vvqjpe()
		{
			// A missing expiry date or cypgdc formats as empty text inside the signed string.
			string s = string.Format(oxyjcg.gvdrlh(45139), cypgda, MachineId, TrialExpirationDate, cypgdc);
			return Checksum.ComputeSignature(s);
		}
	}
}
