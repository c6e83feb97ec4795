/*
 * Holds a JSON-serializable snapshot of a document font object and its nested child objects, using
 * Newtonsoft.Json. One constructor copies every value from an oxyiys wrapper and converts its
 * children recursively. Another fills only the basic font fields from a plain font object, and the
 * parameterless one lets the serializer rebuild an instance. The raw byte array and the two child
 * lists are not serialized directly; the adapter properties hvriid, hvriie and hvriif convert them
 * on the way in and out. ToJson writes the marked members, and GetHashCode folds numbers, strings
 * and children into one value.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using system = System;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// With opt-in serialization, only members marked JsonProperty are read or written. usqkvg,
	/// PageIndex, DocumentId, jtnpqw, jtnprc and jtnprd stay out of the JSON; the last three travel
	/// only through their adapter properties.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class oxyiyp : oxyiys, oxyixx, EvtaLiaware.IDocumentObject, EvtaLiaware.IDocumentFontObject, EvtaLiaware.IJsonSerializable
	{
		public oxyizw usqkvg
		{
			get
			{
				return this.usqkvgValue;
			}
			set
			{
				this.usqkvgValue = value;
			}
		}

		private oxyizw usqkvgValue;

		[JsonProperty]
		public byte[] FontData { get => this.fontData; set => this.fontData = value; }
		private byte[] fontData;

		[JsonProperty]
		public float FontSize { get => this.fontSize; set => this.fontSize = value; }
		/// <summary>
		/// The default comes from a lookup through oxyjch, so a deserialized object that lacks this
		/// property keeps that value rather than zero.
		/// </summary>
		private float fontSize = oxyjch.gvdrlm(16);

		[JsonProperty]
		public bool IsEmbedded { get => this.isEmbedded; protected set => this.isEmbedded = value; }
		private bool isEmbedded;

		[JsonProperty]
		public string Name { get => this.name; set => this.name = value; }
		private string name;

		[JsonProperty]
		public uint ObjNum { get => this.objNum; set => this.objNum = value; }
		private uint objNum;

		public uint PageIndex { get => this.pageIndex; set => this.pageIndex = value; }
		private uint pageIndex;

		public EvtaLiaware.IDocumentId DocumentId { get => this.documentId; set => this.documentId = value; }
		private EvtaLiaware.IDocumentId documentId;

		[JsonProperty]
		public bool jtnpqh { get => this.jtnpqhValue; protected set => this.jtnpqhValue = value; }
		private bool jtnpqhValue;

		[JsonProperty]
		public int Type { get => this.type; protected set => this.type = value; }
		private int type;

		[JsonProperty]
		public bool jtnpqi { get => this.jtnpqiValue; protected set => this.jtnpqiValue = value; }
		private bool jtnpqiValue;

		[JsonProperty]
		public float jtnpqj { get => this.jtnpqjValue; protected set => this.jtnpqjValue = value; }
		private float jtnpqjValue;

		[JsonProperty]
		public float jtnpqk { get => this.jtnpqkValue; protected set => this.jtnpqkValue = value; }
		private float jtnpqkValue;

		[JsonProperty]
		public float jtnpql { get => this.jtnpqlValue; protected set => this.jtnpqlValue = value; }
		private float jtnpqlValue;

		[JsonProperty]
		public int jtnpqm { get => this.jtnpqmValue; protected set => this.jtnpqmValue = value; }
		private int jtnpqmValue;

		[JsonProperty]
		public float jtnpqn { get => this.jtnpqnValue; protected set => this.jtnpqnValue = value; }
		private float jtnpqnValue;

		[JsonProperty]
		public float jtnpqo { get => this.jtnpqoValue; protected set => this.jtnpqoValue = value; }
		private float jtnpqoValue;

		[JsonProperty]
		public float jtnpqp { get => this.jtnpqpValue; protected set => this.jtnpqpValue = value; }
		private float jtnpqpValue;

		[JsonProperty]
		public float jtnpqq { get => this.jtnpqqValue; protected set => this.jtnpqqValue = value; }
		private float jtnpqqValue;

		[JsonProperty]
		public float jtnpqr { get => this.jtnpqrValue; protected set => this.jtnpqrValue = value; }
		private float jtnpqrValue;

		[JsonProperty]
		public float jtnpqs { get => this.jtnpqsValue; protected set => this.jtnpqsValue = value; }
		private float jtnpqsValue;

		[JsonProperty]
		public float jtnpqt { get => this.jtnpqtValue; protected set => this.jtnpqtValue = value; }
		private float jtnpqtValue;

		[JsonProperty]
		public string jtnpqu { get => this.jtnpquValue; protected set => this.jtnpquValue = value; }
		private string jtnpquValue;

		[JsonProperty]
		public string jtnpqv { get => this.jtnpqvValue; protected set => this.jtnpqvValue = value; }
		private string jtnpqvValue;

		public byte[] jtnpqw { get => this.jtnpqwValue; protected set => this.jtnpqwValue = value; }
		private byte[] jtnpqwValue;

		/// <summary>
		/// Carries jtnpqw through JSON as a Base64 string. A null array becomes null and back
		/// again, so a missing font payload round-trips as null and not as an empty array. A string
		/// that is not valid Base64 makes the setter throw FormatException during deserialization.
		/// </summary>
		[JsonProperty]
		public string hvriid
		{
			get
			{
				bool flag = this.jtnpqw == null;
				string result;
				if (flag)
				{
					result = null;
				}
				else
				{
					string text = Convert.ToBase64String(this.jtnpqw);
					result = text;
				}
				return result;
			}
			set
			{
				bool flag = value == null;
				if (flag)
				{
					this.jtnpqw = null;
				}
				else
				{
					this.jtnpqw = Convert.FromBase64String(value);
				}
			}
		}

		[JsonProperty]
		public string jtnpqx { get => this.jtnpqxValue; protected set => this.jtnpqxValue = value; }
		private string jtnpqxValue;

		[JsonProperty]
		public string jtnpqy { get => this.jtnpqyValue; protected set => this.jtnpqyValue = value; }
		private string jtnpqyValue;

		[JsonProperty]
		public string jtnpqz { get => this.jtnpqzValue; protected set => this.jtnpqzValue = value; }
		private string jtnpqzValue;

		[JsonProperty]
		public string jtnpra { get => this.jtnpraValue; protected set => this.jtnpraValue = value; }
		private string jtnpraValue;

		[JsonProperty]
		public string jtnprb { get => this.jtnprbValue; protected set => this.jtnprbValue = value; }
		private string jtnprbValue;

		public IReadOnlyList<oxyiys> jtnprc { get => this.jtnprcValue; protected set => this.jtnprcValue = value; }
		/// <summary>
		/// Starts as an empty list rather than null, so the hvriie getter and GetHashCode see zero
		/// children on an object built by the parameterless or plain-font constructor.
		/// </summary>
		private IReadOnlyList<oxyiys> jtnprcValue = new List<oxyiys>();

		/// <summary>
		/// Exposes jtnprc as a concrete list for serialization. Each get builds a new list, so
		/// adding to the returned list never changes jtnprc. Every element must really be an
		/// oxyiyp, or Cast throws InvalidCastException when the list is enumerated. The copy
		/// constructor keeps this rule by wrapping each child.
		/// </summary>
		[JsonProperty]
		public List<oxyiyp> hvriie
		{
			get
			{
				IReadOnlyList<oxyiys> readOnlyList = this.jtnprc;
				List<oxyiyp> result;
				if (readOnlyList != null)
				{
					IEnumerable<oxyiyp> source = readOnlyList.Cast<oxyiyp>();
					result = source.ToList<oxyiyp>();
				}
				else
				{
					result = null;
				}
				return result;
			}
			protected set
			{
				this.jtnprc = value;
			}
		}

		public IReadOnlyList<oxyiyq> jtnprd { get => this.jtnprdValue; protected set => this.jtnprdValue = value; }
		private IReadOnlyList<oxyiyq> jtnprdValue = new List<oxyiyq>();

		/// <summary>
		/// Same pattern as hvriie for jtnprd: a fresh List of oxyiyo on each read, and every
		/// element must be an oxyiyo for the cast to succeed.
		/// </summary>
		[JsonProperty]
		public List<oxyiyo> hvriif
		{
			get
			{
				IReadOnlyList<oxyiyq> readOnlyList = this.jtnprd;
				List<oxyiyo> result;
				if (readOnlyList != null)
				{
					IEnumerable<oxyiyo> source = readOnlyList.Cast<oxyiyo>();
					result = source.ToList<oxyiyo>();
				}
				else
				{
					result = null;
				}
				return result;
			}
			protected set
			{
				this.jtnprd = value;
			}
		}

		[JsonProperty]
		public int jtnpre { get => this.jtnpreValue; protected set => this.jtnpreValue = value; }
		private int jtnpreValue;

		[JsonProperty]
		public int jtnprf { get => this.jtnprfValue; protected set => this.jtnprfValue = value; }
		private int jtnprfValue;

		[JsonProperty]
		public int[] jtnprg { get => this.jtnprgValue; protected set => this.jtnprgValue = value; }
		private int[] jtnprgValue;

		[JsonProperty]
		public int jtnprh { get => this.jtnprhValue; protected set => this.jtnprhValue = value; }
		private int jtnprhValue;

		[JsonProperty]
		public bool jtnpri { get => this.jtnpriValue; protected set => this.jtnpriValue = value; }
		private bool jtnpriValue;

		[JsonProperty]
		public uint jtnprj { get => this.jtnprjValue; protected set => this.jtnprjValue = value; }
		private uint jtnprjValue;

		[JsonProperty]
		public string jtnprk { get => this.jtnprkValue; protected set => this.jtnprkValue = value; }
		private string jtnprkValue;

		[JsonProperty]
		public string jtnprl { get => this.jtnprlValue; protected set => this.jtnprlValue = value; }
		private string jtnprlValue;

		[JsonProperty]
		public string jtnprm { get => this.jtnprmValue; protected set => this.jtnprmValue = value; }
		private string jtnprmValue;

		[JsonProperty]
		public string jtnprn { get => this.jtnprnValue; protected set => this.jtnprnValue = value; }
		private string jtnprnValue;

		[JsonProperty]
		public string jtnpro { get => this.jtnproValue; protected set => this.jtnproValue = value; }
		private string jtnproValue;

		[JsonProperty]
		public string jtnprp { get => this.jtnprpValue; protected set => this.jtnprpValue = value; }
		private string jtnprpValue;

		[JsonProperty]
		public int jtnprq { get => this.jtnprqValue; protected set => this.jtnprqValue = value; }
		private int jtnprqValue;

		[JsonProperty]
		public int jtnprr { get => this.jtnprrValue; protected set => this.jtnprrValue = value; }
		private int jtnprrValue;

		/// <summary>
		/// Used by the serializer only. Fields not present in the JSON keep their initializers,
		/// such as the empty child lists.
		/// </summary>
		[JsonConstructor]
		internal oxyiyp()
		{
		}

		/// <summary>
		/// Converts a wrapper into this serializable form, reading the shared members through the
		/// interfaces they belong to. Child objects are rebuilt recursively: each oxyiys child
		/// becomes a new oxyiyp, and that constructor converts its own children in turn, so the
		/// whole tree is converted depth-first. wrapper.jtnprc and wrapper.jtnprd must not be null,
		/// since foreach over a null sequence throws NullReferenceException.
		/// </summary>
		internal oxyiyp(oxyiys wrapper)
		{
			this.ObjNum = ((EvtaLiaware.IDocumentObject)wrapper).ObjNum;
			this.usqkvg = ((oxyixx)wrapper).usqkvg;
			this.DocumentId = ((EvtaLiaware.IDocumentObject)wrapper).DocumentId;
			this.FontData = ((EvtaLiaware.IDocumentFontObject)wrapper).FontData;
			this.FontSize = ((EvtaLiaware.IDocumentFontObject)wrapper).FontSize;
			this.IsEmbedded = ((EvtaLiaware.IDocumentFontObject)wrapper).IsEmbedded;
			this.Name = ((EvtaLiaware.IDocumentFontObject)wrapper).Name;
			this.PageIndex = ((EvtaLiaware.IDocumentObject)wrapper).PageIndex;
			this.jtnpqh = wrapper.jtnpqh;
			this.Type = wrapper.Type;
			this.jtnpqi = wrapper.jtnpqi;
			this.jtnpqj = wrapper.jtnpqj;
			this.jtnpqk = wrapper.jtnpqk;
			this.jtnpql = wrapper.jtnpql;
			this.jtnpqm = wrapper.jtnpqm;
			this.jtnpqn = wrapper.jtnpqn;
			this.jtnpqo = wrapper.jtnpqo;
			this.jtnpqp = wrapper.jtnpqp;
			this.jtnpqq = wrapper.jtnpqq;
			this.jtnpqr = wrapper.jtnpqr;
			this.jtnpqs = wrapper.jtnpqs;
			this.jtnpqt = wrapper.jtnpqt;
			this.jtnpqu = wrapper.jtnpqu;
			this.jtnpqv = wrapper.jtnpqv;
			this.jtnpqw = wrapper.jtnpqw;
			this.jtnpqx = wrapper.jtnpqx;
			this.jtnpqy = wrapper.jtnpqy;
			this.jtnpqz = wrapper.jtnpqz;
			this.jtnpra = wrapper.jtnpra;
			this.jtnprb = wrapper.jtnprb;
			List<oxyiyp> tracks = new List<oxyiyp>();
			foreach (oxyiys obj in wrapper.jtnprc)
			{
				tracks.Add(new oxyiyp(obj));
			}
			this.jtnprc = tracks;
			List<oxyiyo> list = new List<oxyiyo>();
			foreach (oxyiyq @object in wrapper.jtnprd)
			{
				list.Add(new oxyiyo(@object));
			}
			this.jtnprd = list;
			this.jtnpre = wrapper.jtnpre;
			this.jtnprf = wrapper.jtnprf;
			this.jtnprg = wrapper.jtnprg;
			this.jtnprh = wrapper.jtnprh;
			this.jtnpri = wrapper.jtnpri;
			this.jtnprj = wrapper.jtnprj;
			this.jtnprk = wrapper.jtnprk;
			this.jtnprl = wrapper.jtnprl;
			this.jtnprm = wrapper.jtnprm;
			this.jtnprn = wrapper.jtnprn;
			this.jtnpro = wrapper.jtnpro;
			this.jtnprp = wrapper.jtnprp;
			this.jtnprq = wrapper.jtnprq;
			this.jtnprr = wrapper.jtnprr;
		}

		/// <summary>
		/// Builds a minimal instance from a plain font object. Only identity, font and name fields
		/// are set, and both child lists keep their empty initial values. Type and the two flags
		/// come from oxyjch lookups, not from the source.
		/// </summary>
		internal oxyiyp(EvtaLiaware.IDocumentFontObject wrapper)
		{
			this.jtnpri = oxyjch.gvdrlk(0) != 0;
			this.ObjNum = ((EvtaLiaware.IDocumentObject)wrapper).ObjNum;
			this.DocumentId = ((EvtaLiaware.IDocumentObject)wrapper).DocumentId;
			this.FontData = wrapper.FontData;
			// Also stored as jtnpqw, so the same font bytes are written to JSON through the Base64
			// hvriid property.
			this.jtnpqw = wrapper.FontData;
			this.Type = oxyjch.gvdrlk(1);
			this.jtnpqh = (oxyjch.gvdrlk(0) != 0);
			this.FontSize = wrapper.FontSize;
			this.IsEmbedded = wrapper.IsEmbedded;
			this.Name = wrapper.Name;
			// The name is duplicated into jtnprk, which is both serialized and included in
			// GetHashCode.
			this.jtnprk = wrapper.Name;
			this.PageIndex = ((EvtaLiaware.IDocumentObject)wrapper).PageIndex;
		}

		/// <summary>
		/// Serializes with a fresh settings object on each call. Type-name handling and formatting
		/// are taken from oxyjch lookups cast to the Json.NET enums, so changing those lookups
		/// changes the JSON shape and whether readers need type information.
		/// </summary>
		public string ToJson()
		{
			JsonSerializerSettings settings = new JsonSerializerSettings
			{
				TypeNameHandling = (TypeNameHandling)oxyjch.gvdrlk(9),
				Formatting = (Formatting)oxyjch.gvdrlk(1)
			};
			return JsonConvert.SerializeObject(this, settings);
		}

		public override int GetHashCode()
		{
			// Sums integer fields and truncated floats. The four floats in the inner parentheses
			// are combined in float first and truncated once. For example, 1.5 + 1.5 − 0 − 0 gives
			// 3, whereas truncating each term first would give 2. ObjNum is cast from uint to int,
			// so values above int.MaxValue become negative unless the build uses checked
			// arithmetic.
			int num = (int)this.ObjNum + (int)this.jtnpqj + (int)(this.jtnpqp + this.jtnpqo - this.jtnpqn - this.jtnpqq) + this.jtnprf - this.jtnpqm - this.jtnpre + this.jtnprq - this.jtnprh;
			// Each of eight strings is hashed with oxyjam.wypyhk and XORed in. A null string
			// contributes the oxyjch.gvdrlk(1) value instead, so null and non-null fields still
			// hash differently.
			num = ((num ^ (this.Name != null ? oxyjam.wypyhk(this.Name) : oxyjch.gvdrlk(1))) ^ ((this.jtnprk != null) ? oxyjam.wypyhk(this.jtnprk) : oxyjch.gvdrlk(1)) ^ ((this.jtnprb != null) ? oxyjam.wypyhk(this.jtnprb) : oxyjch.gvdrlk(1)) ^ ((this.jtnprp != null) ? oxyjam.wypyhk(this.jtnprp) : oxyjch.gvdrlk(1)) ^ ((this.jtnpro != null) ? oxyjam.wypyhk(this.jtnpro) : oxyjch.gvdrlk(1)) ^ ((this.jtnpra != null) ? oxyjam.wypyhk(this.jtnpra) : oxyjch.gvdrlk(1)) ^ ((this.jtnpqy != null) ? oxyjam.wypyhk(this.jtnpqy) : oxyjch.gvdrlk(1)) ^ ((this.jtnpqu != null) ? oxyjam.wypyhk(this.jtnpqu) : oxyjch.gvdrlk(1)));
			// Child hashes are XORed in, so the order of children does not affect the result. Two
			// children with equal hashes cancel out, leaving the value as if neither were present.
			if (this.jtnprd != null)
			{
				foreach (int num2 in from oxyiyq item in this.jtnprd
				select item.GetHashCode())
				{
					num ^= num2;
				}
			}
			// Same folding for jtnprc children. Each child's own GetHashCode recurses into its
			// children when it is an oxyiyp.
			if (this.jtnprc != null)
			{
				IReadOnlyList<oxyiys> readOnlyList = this.jtnprc;
				IEnumerable<int> enumerable;
				if (readOnlyList == null)
				{
					enumerable = null;
				}
				else
				{
					enumerable = from item in readOnlyList
					select item.GetHashCode();
				}
				IEnumerable<int> enumerable2 = enumerable;
				foreach (int num3 in enumerable2)
				{
					num ^= num3;
				}
			}
			return num;
		}
	}
}
