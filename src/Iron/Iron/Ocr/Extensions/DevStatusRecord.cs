/*
 * Records an approved or denied answer for a machine and project pair and signs it so that
 * tampering shows. The full constructor copies identifiers from a source object, sets Response to
 * one of two static strings, stamps cypgdb and computes the signature over these fields plus
 * cypgdc. vjwnki accepts a record only when every signed field is present, the signature matches
 * and the answer is approval. siuvze decides from the response and cypgdc whether to report true,
 * and Load reads stored data under a key built from the source's machine and project ids.
 */
using System;

namespace Iron.Ocr.Extensions
{
	[oxyixl("DevStatus")]
	[oxyixm(false)]
	internal class DevStatusRecord : oxyixk<DevStatusRecord>
	{
		private static readonly int cacheLifetimeSeconds;

		public static readonly string ApprovedResponse;

		public static readonly string DeniedResponse;

		private string machineId;

		private string projectId;

		private string location;

		private string response;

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

		[Newtonsoft.Json.JsonPropertyAttribute("ProjectId")]
		public string ProjectId
		{
			get
			{
				return projectId;
			}
			set
			{
				projectId = value;
			}
		}

		[Newtonsoft.Json.JsonPropertyAttribute("Location")]
		public string Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}

		[Newtonsoft.Json.JsonPropertyAttribute("Response")]
		public string Response
		{
			get
			{
				return response;
			}
			set
			{
				response = value;
			}
		}

		[Newtonsoft.Json.JsonIgnoreAttribute]
		public override string vjwnkj => MachineId + oxyjcg.gvdrlh(57643) + ProjectId;

		[Newtonsoft.Json.JsonIgnoreAttribute]
		public override bool siuvze
		{
			get
			{
				// Decision order: a missing cypgdc gives true; any response that is neither null
				// nor the denied string gives true, except the approved string, which defers to
				// cypgdh; only null or denied responses reach the time check below.
				if (!cypgdc.HasValue)
				{
					return true;
				}
				if (Response != null && Response != DeniedResponse)
				{
					if (Response == ApprovedResponse)
					{
						return cypgdh;
					}
					return true;
				}
				DateTime? dateTime = cypgdc;
				// cypgdc is compared with UtcNow, so it is expected to hold UTC. For example, with
				// a lifetime of 3600 seconds and cypgdc at 10:00, this returns true from just
				// after 11:00.
				DateTime? expiry = dateTime.HasValue ? new DateTime?(dateTime.GetValueOrDefault().AddSeconds(cacheLifetimeSeconds)) : null;
				DateTime utcNow = DateTime.UtcNow;
				if (!expiry.HasValue)
				{
					return false;
				}
				return expiry.GetValueOrDefault() < utcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnoreAttribute]
		public override bool vjwnki
		{
			get
			{
				// Both the signature match and approval are required, so a correctly signed denial
				// still yields false.
				if (!string.IsNullOrEmpty(cypgcz) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(cypgda) && cypgdb.HasValue && !string.IsNullOrEmpty(cypgdd) && cypgdd == vvqjpe())
				{
					return Response == ApprovedResponse;
				}
				return false;
			}
		}

		public DevStatusRecord()
			: base()
		{
		}

		public DevStatusRecord(oxyixh source, bool approved, string detail, DateTime timestamp, string location = null)
		{
			cypgcz = source.ykqfjj;
			MachineId = source.uyyqnw;
			ProjectId = source.uyyqny;
			// An explicit location argument takes precedence over the source's own value.
			Location = location ?? source.uyyqoa;
			Response = ((!approved) ? DeniedResponse : ApprovedResponse);
			cypgda = detail;
			cypgdb = timestamp;
			// Computed last so it covers every field set above; cypgdc is also signed but not set
			// here, so assigning it later breaks the match.
			cypgdd = vvqjpe();
		}

		public override string vvqjpe()
		{
			// Seven values are formatted into one string, and null values, including empty
			// nullable dates, format as empty text.
			string s = string.Format(oxyjcg.gvdrlh(57656), new object[7] { cypgcz, Response, cypgda, MachineId, ProjectId, cypgdb, cypgdc });
			return Checksum.ComputeSignature(s);
		}

		internal static DevStatusRecord Load(string data, oxyixh source)
		{
			return oxyixk<DevStatusRecord>.oobdpi(data, source.uyyqnw + oxyjcg.gvdrlh(57623) + source.uyyqny);
		}

		static DevStatusRecord()
		{
			cacheLifetimeSeconds = oxyjch.gvdrlk(1094);
			ApprovedResponse = oxyjcg.gvdrlh(57702);
			DeniedResponse = oxyjcg.gvdrlh(57716);
		}
	}
}
