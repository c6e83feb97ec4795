/*
 * Builds four values once in the constructor from calls on other types, keeps them in readonly
 * fields and returns them unchanged through getters, while one getter computes its result on every
 * read.
 */
using System.Runtime.CompilerServices;
using System.Resources;
using SD = System.Drawing;
using wf = System.Windows;
using System.Drawing.Imaging;
using System.Windows;
using System.Web;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Security.Principal;
using System.Management;
using System.Windows.Media;
using System.Security.Cryptography;
using Microsoft.Win32.SafeHandles;
using System.Xml.Serialization;

namespace IronOcr.Extensions
{
	internal sealed class bperzw : bperzq
	{
		public bperzw()
		{
			this.dataBytes = bpeshr.beitpm(new bpesgr(bpespg.pyapmn(bpeuss.vskuhw("", 63417), bpeusp.vskuhm(254)), bpeusp.vskuhm(12)));
			// One record supplies both the primary value and the descriptor's first argument.
			bpesoc record = bpesos.ceblnw(bpespg.pyapmn(bpeuss.vskuhw("", 57745), bpeusp.vskuhm(256)));
			this.primaryValue = record.nhsknr;
			this.descriptor = new bpeske(record.nhsknr, record.nhskns, record.nhsknt, record.nhsknu);
			this.text = bpespg.pyapmn(bpeuss.vskuhw("", 62164), bpeusp.vskuhm(255));
		}

		public bperzx rkbhaw
		{
			get
			{
				// Not cached, so the call and cast repeat on each read.
				return (bperzx)bpeusp.vskuhm(5);
			}
		}

		public byte[] rkbhax
		{
			get
			{
				// Hands out the stored array itself, so changes a caller makes to its elements
				// show in later reads.
				return this.dataBytes;
			}
		}

		public bpesgt rkbhay
		{
			get
			{
				return this.primaryValue;
			}
		}

		public bpeske rkbhaz
		{
			get
			{
				return this.descriptor;
			}
		}

		public string rkbhba
		{
			get
			{
				return this.text;
			}
		}

		private readonly byte[] dataBytes;

		private readonly bpesgt primaryValue;

		private readonly bpeske descriptor;

		private readonly string text;
	}
}
