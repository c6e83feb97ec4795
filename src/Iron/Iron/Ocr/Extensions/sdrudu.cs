/*
 * Holds a float list and a flag for opt-in JSON serialization, either starting empty or copied
 * from another sdrudw.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

[JsonObject(MemberSerialization.OptIn)]
public class sdrudu : sdrudw
{
	private IReadOnlyList<float> values;

	private bool flag;

	public IReadOnlyList<float> rqphfc
	{
		get
		{
			return values;
		}
		protected set
		{
			values = value;
		}
	}

	[JsonProperty]
	public float[] rqphfb
	{
		get
		{
			// Gives null when the list is null; JSON reads and writes the floats through this
			// array copy.
			return rqphfc?.ToArray();
		}
		protected set
		{
			rqphfc = value;
		}
	}

	[JsonProperty]
	public bool rqphfd
	{
		get
		{
			return flag;
		}
		protected set
		{
			flag = value;
		}
	}

	[JsonConstructor]
	internal sdrudu()
	{
		values = new List<float>();
		flag = sdruhn.aaxlig(1) != 0;
	}

	internal sdrudu(sdrudw source)
	{
		values = new List<float>();
		flag = sdruhn.aaxlig(1) != 0;
		// Replaces the default flag set just above with the source's value.
		rqphfd = source.rqphfd;
		// Builds a new list so this instance does not share the source's list.
		List<float> list = new List<float>();
		foreach (float item in source.rqphfc)
		{
			list.Add(item);
		}
		rqphfc = list;
	}
}
