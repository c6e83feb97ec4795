/*
 * Describes one tab stop for RTF output. The constructor scales the position to an integer and
 * maps the public alignment constant to an internal type code. WriteContent writes an alignment
 * tag chosen by that code, followed by the position tag and its number.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class RtfTab : RtfAddableElement
	{
		public const int TabCenterAlign = 1;

		public const int TabDecimalAlign = 3;

		public const int TabLeftAlign = 0;

		public const int TabRightAlign = 2;

		private readonly int position;

		private readonly int type;

		public RtfTab(float tabPosition, int tabType)
		{
			// The position is scaled and then rounded, not truncated like paragraph indents.
			position = (int)Math.Round(tabPosition * ConstantPool.GetFloat(3));
			// Left alignment (0) and any unknown tabType map to the same code, so both produce
			// identical output.
			switch (tabType)
			{
			case 0:
				type = ConstantPool.GetInt(1);
				break;
			case 1:
				type = ConstantPool.GetInt(0);
				break;
			case 2:
				type = ConstantPool.GetInt(11);
				break;
			case 3:
				type = ConstantPool.GetInt(6);
				break;
			default:
				type = ConstantPool.GetInt(1);
				break;
			}
		}

		public override void WriteContent(Stream result)
		{
			// A code that matches none of the cases writes no alignment tag, only the position.
			switch (type - ConstantPool.GetInt(0))
			{
			case 0:
			{
				byte[] alignTag = DocWriter.GetIsoBytes(StringPool.Get("", 59851));
				result.Write(alignTag, ConstantPool.GetInt(1), alignTag.Length);
				break;
			}
			case 1:
			{
				byte[] alignTag = DocWriter.GetIsoBytes(StringPool.Get("", 62256));
				result.Write(alignTag, ConstantPool.GetInt(1), alignTag.Length);
				break;
			}
			case 2:
			{
				byte[] alignTag = DocWriter.GetIsoBytes(StringPool.Get("", 59110));
				result.Write(alignTag, ConstantPool.GetInt(1), alignTag.Length);
				break;
			}
			}
			// The position tag and its number are written for every type.
			byte[] positionTag = DocWriter.GetIsoBytes(StringPool.Get("", 58562));
			result.Write(positionTag, ConstantPool.GetInt(1), positionTag.Length);
			byte[] positionBytes = IntToByteArray(position);
			result.Write(positionBytes, ConstantPool.GetInt(1), positionBytes.Length);
		}
	}
}
