/*
 * Abstract base for nodes parsed from text: Parse rejects null and passes the string to a parser
 * object, while subclasses implement Add and override kind flags, which default to false.
 */
using System;

namespace IronOcr.Extensions
{
	internal abstract class ParsedNode
	{
		int hashKey = 0;

		public abstract void Add(Object value);

		public static ParsedNode Parse(string tx) 
		{
			if(tx == null)
				throw new ArgumentNullException(safpnv.lufphu("Ķķįİ","ㄩ㕲"));

			safpcy vx=new safpcy();
			return vx.vcjjfy(tx);
		}

		public virtual bool IsList {
			get{ return false; }
		}

		public virtual bool IsMap {
			get{ return false; }
		}

		public virtual bool IsScalar
		{
			get{ return false; }
		}

		/// <summary>
		/// Kept in the int field as 1 or 0; any nonzero value reads as marked.
		/// </summary>
		public bool IsMarked {
			get{ return hashKey != 0; }
			set{ hashKey = value == true ? 1 : 0; }
		}
	}
}
