/*
 * Passes six operations from COM scripting clients to static members of ugswyw and returns their
 * results unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
	/// <summary>
	/// AutoDispatch lets script clients call members by name, and the fixed Guid gives the COM
	/// class a stable identity.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDispatch), Guid("ebc25cf6-9120-4283-b972-0e5520d0000F"), ComVisible(true)]
	internal sealed class ScriptingBridge
	{
		public bool Check(string value)
		{
			return ugswyw.myxwkr(value);
		}

		public bool CheckWithOption(string value)
		{
			// The flag passed on is true whenever ugszaq.ydkbom(0) returns a nonzero value.
			return ugswyw.myxwks(value, ugszaq.ydkbom(0) != 0);
		}

		public bool Verify(string value)
		{
			return ugswyw.myxwiv(value);
		}

		public bool Compare(string first, string second)
		{
			return ugswyw.myxwiy(first, second);
		}

		public void Apply(string value)
		{
			ugswyw.myxwix(value);
		}

		public string GetState()
		{
			return ugswyw.htuauu.ToString();
		}
	}
}
