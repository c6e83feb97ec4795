/*
 * Holds a list of usage entries plus the inherited identifier and detail fields, and seals them
 * with a six-character signature so a later read can tell whether the record was altered. The full
 * constructor fills the fields and then stores vvqjpe()'s result in cypgdd, and vjwnki recomputes
 * the signature and compares. The signature covers each entry's wiebsd and wiebse in list order,
 * then cypgcz, cypgda, cypgdb and cypgdc, so changing any of them or reordering the list breaks
 * the match.
 */
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
	[oxyixl("ApiUsage")]
	[oxyixm(true)]
	internal class ApiUsageRecord : oxyixk<ApiUsageRecord>
	{
		private List<oxyixg> usageDataList;

		private string timestamp = DateTime.Now.ToString(oxyjcg.gvdrlh(60995));

		[Newtonsoft.Json.JsonPropertyAttribute("ApiUsageDataList")]
		public List<oxyixg> UsageDataList
		{
			get
			{
				return usageDataList;
			}
			set
			{
				usageDataList = value;
			}
		}

		[Newtonsoft.Json.JsonIgnoreAttribute]
		public override bool vjwnki
		{
			get
			{
				// A record with an empty identifier or detail, no entries or no stored signature
				// is reported invalid before any signature is compared.
				if (!string.IsNullOrEmpty(cypgcz) && !string.IsNullOrEmpty(cypgda) && UsageDataList != null && UsageDataList.Count > 0 && cypgdd != null)
				{
					return cypgdd == vvqjpe();
				}
				return false;
			}
		}

		[Newtonsoft.Json.JsonIgnoreAttribute]
		public override string vjwnkj
		{
			get
			{
				return timestamp;
			}
			set
			{
				timestamp = value;
			}
		}

		public override string vvqjpe()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			if (UsageDataList != null)
			{
				foreach (oxyixg current in UsageDataList)
				{
					stringBuilder.Append(current.wiebsd);
					stringBuilder.Append(current.wiebse);
				}
			}
			stringBuilder.Append(cypgcz);
			stringBuilder.Append(cypgda);
			stringBuilder.Append((object)cypgdb);
			stringBuilder.Append((object)cypgdc);
			return Checksum.ComputeSignature(stringBuilder.ToString());
		}

		public ApiUsageRecord()
			: base()
		{
		}

		public ApiUsageRecord(string identifier, string detail, List<oxyixg> usageData)
		{
			timestamp = DateTime.Now.ToString(oxyjcg.gvdrlh(61149));
			cypgcz = identifier;
			cypgda = detail;
			UsageDataList = usageData;
			// Must stay last, because the signature covers the fields assigned above; assigning
			// any of them afterwards would make vjwnki false.
			cypgdd = vvqjpe();
		}
	}
}
