/*
 * Holds a license key together with texts, three optional dates, two settings and several
 * collections. The key comes from the constructor (empty for the parameterless one), and the
 * creation time is captured in UTC when the object is built. The two flag properties ask the entry
 * collection for a computed key. The key is cleared either by qknssq or, if that was never called,
 * by the finalizer.
 */
using System;
using System.Collections.Generic;
namespace IronOcr.Extensions
{
	internal sealed partial class bpeser : bpesfs
	{
		private string firstText;
		private DateTime? firstDate, secondDate, thirdDate;
		private string secondText, licenseKey;
		private bpesfu firstSetting;
		private bpesfy secondSetting;
		private ICollection<string> firstStrings, secondStrings;
		private ICollection<bpesfm> firstItems;
		private ICollection<bpesfn> secondItems;
		private bpesge entries;
		public string LicenseKey => this.licenseKey;
		public string whnber
		{
			get => this.firstText;
			set => this.firstText = value;
		}
		public string whnbes
		{
			get => this.secondText;
			set => this.secondText = value;
		}
		public DateTime whnbeo => this.createdUtc;
		public DateTime? whnbet
		{
			get => this.firstDate;
			set => this.firstDate = value;
		}
		public DateTime? whnbeu
		{
			get => this.secondDate;
			set => this.secondDate = value;
		}
		public DateTime? whnbev
		{
			get => this.thirdDate;
			set => this.thirdDate = value;
		}
		public bpesfu whnbew
		{
			get => this.firstSetting;
			set => this.firstSetting = value;
		}
		public bpesfy whnbex
		{
			get => this.secondSetting;
			set => this.secondSetting = value;
		}
		public ICollection<string> whnbey => this.firstStrings;
		public ICollection<string> whnbez => this.secondStrings;
		public ICollection<bpesfm> whnbfa => this.firstItems;
		public ICollection<bpesfn> whnbfb => this.secondItems;
		public ICollection<bpesdh> whnbfc => this.entries;
		/// <summary>
		/// True only when yeirld on the entries returns a non-null result for the key that pyapmn
		/// builds from its two computed arguments.
		/// </summary>
		public bool whnbep => this.entries.yeirld(bpespg.pyapmn(bpeuss.vskuhw(new byte[]{241}, 59078), bpeusp.vskuhm(1024))) != null;
		public bool whnbeq => this.entries.yeirld(bpespg.pyapmn(bpeuss.vskuhw(new byte[]{179, 145}, 61790), bpeusp.vskuhm(1025))) != null;
		/// <summary>
		/// Field initializers run before the constructor body, so this time is already set when
		/// qknssp runs.
		/// </summary>
		private DateTime createdUtc = DateTime.UtcNow;
		public bpeser()
		{
			this.licenseKey = string.Empty;
			this.qknssp();
		}
		internal bpeser(string key)
		{
			this.licenseKey = key;
			this.qknssp();
		}
		~bpeser() => this.ReleaseKey(bpeusp.vskuhm(2) != 0);
		/// <summary>
		/// Clears the key at once and suppresses the finalizer, so ReleaseKey does not run a second
		/// time during collection.
		/// </summary>
		public void qknssq()
		{
			this.ReleaseKey(bpeusp.vskuhm(0) != 0);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The flag is ignored, so both the explicit path and the finalizer path set the key to
		/// null.
		/// </summary>
		private void ReleaseKey(bool disposing) => this.licenseKey = null;
	}
}
