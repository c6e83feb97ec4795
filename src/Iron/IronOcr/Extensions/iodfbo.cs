/*
 * Abstract base holding two static iodewc values taken from iodfcq fields at type initialization.
 */
using System.Web;
using System.Web.Security;
using System.Xml.Serialization;

namespace IronOcr.Extensions
{
	abstract internal class iodfbo
	{
		protected iodfbo()
		{
		}

		public static readonly iodewc jjcjtp = iodfcq.mllwtg;
		public static readonly iodewc jjcjtq = iodfcq.mllwuu;
	}
}
