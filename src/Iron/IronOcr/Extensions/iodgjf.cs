/*
 * Holds working state: a stack, a string builder, integer settings and references to iodgji and
 * iodgjn objects, which the second constructor can seed from an existing instance.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
namespace IronOcr.Extensions
{
	internal sealed class iodgjf
	{
		public object skrwgz;
		public Stack skrwha;
		public iodgjn skrwhb;
		public object skrwhc;
		public bool skrwhd;
		public bool skrwhe;
		public int skrwhf = iodiil.agynah(3691);
		public iodgji skrwhg;
		public StringBuilder skrwhh = new StringBuilder();
		public int skrwhi = iodiil.agynah(271);
		public iodgjf()
		{
			this.skrwha = new Stack();
			this.skrwhg = new iodgji();
			this.skrwhb = iodgju.nrixcu();
			this.skrwhe = (iodiil.agynah(1) != 0);
		}
		/// <summary>
		/// Shares other's iodgji and iodgjn objects and copies its two integers, but starts with an
		/// empty stack and builder, null skrwhc and skrwgz, and skrwhd false.
		/// </summary>
		public iodgjf(iodgjf other)
		{
			this.skrwhg = other.skrwhg;
			this.skrwhf = other.skrwhf;
			this.skrwhi = other.skrwhi;
			this.skrwhc = null;
			this.skrwhb = other.skrwhb;
			this.skrwhh = new StringBuilder();
			this.skrwha = new Stack();
			this.skrwhe = (iodiil.agynah(1) != 0);
		}
	}
}
