using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Utilities;

namespace IronOcr.Assets.Extensions
{
	internal sealed partial class tlqaxy : tlqaxx
	{
		private void thqvrs(tlqatx reader, tlqaxv property, Dictionary<tlqaxv, tlqaxy.nyifhs> requiredProperties)
		{
			if (property == null)
			{
				return;
			}
			if (requiredProperties == null)
			{
				return;
			}
			tlqaxy.nyifhs value;
			switch (reader.ymccjl)
			{
			case JsonToken.String:
				// A string the overload rates as null-like is recorded the same as a JSON null.
				if (this.thqvrs(property.rpscgw, property.rpscgv, (string)reader.ymccjm))
				{
					value = tlqaxy.nyifhs.yvbung;
				}
				else
				{
					value = tlqaxy.nyifhs.yvbunh;
				}
				break;
			case JsonToken.Null:
			// Undefined counts as null, not as present.
			case JsonToken.Undefined:
				value = tlqaxy.nyifhs.yvbung;
				break;
			default:
				value = tlqaxy.nyifhs.yvbunh;
				break;
			}
			// Indexer assignment, so a property read twice keeps the state from the last read.
			requiredProperties[property] = value;
		}

		private void thqvrs(tlqatx reader, bool skip, int depth)
		{
			aecbnw();
			if (!skip)
			{
				return;
			}
			reader.jldvds();
			// Stops once the reader climbs back to depth or reading fails, so truncated input
			// cannot spin forever.
			while (reader.ymccjo > depth && reader.vxyexo())
			{
			}
		}

		internal enum nyifhs
		{
			yvbunf,
			yvbung,
			yvbunh
		}

		internal class nyifht
		{
			public nyifht(string name)
			{
				this.sgvnqj = name;
			}

			public readonly string sgvnqj;

			public tlqaxv sgvnqk;

			public tlqaxv sgvnql;

			public tlqaxy.nyifhs? sgvnqm;

			public object sgvnqn;

			public bool sgvnqo;
		}

		private sealed class nyifhu
		{
			public tlqaxv eanpkh;

			internal bool yiwyyt(tlqaxy.nyifht context)
			{
				return context.sgvnqk == this.eanpkh;
			}
		}

		[Serializable]
		private sealed class pus
		{
			public static readonly tlqaxy.pus qdc = new tlqaxy.pus();

			public static Func<tlqaxv, string> qdd;

			public static Func<tlqaxv, string> qde;

			public static Func<tlqaxv, tlqaxv> qdf;

			public static Func<tlqaxv, tlqaxy.nyifhs> qdg;

			internal string tuhkyd(tlqaxv property)
			{
				return property.rpscgv;
			}

			internal string tuhkye(tlqaxv property)
			{
				return property.rpscgv;
			}

			internal tlqaxv qxt(tlqaxv property)
			{
				return property;
			}

			internal tlqaxy.nyifhs qxu(tlqaxv property)
			{
				// Every property starts in yvbunf until a value is read.
				return tlqaxy.nyifhs.yvbunf;
			}
		}
	}
}
