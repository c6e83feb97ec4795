/*
 * Wraps another bpesfs object and presents it as a License. Every property read and write,
 * including LicenseKey, is forwarded straight to the wrapped instance, so the wrapper holds no
 * license data of its own. The wrapped reference is stored, not copied, so changes made through
 * either object are seen by both. Dispose and the finalizer both go through DisposeInner, which
 * may dispose the wrapped object when it implements IDisposable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IronOcr.Extensions
{
	internal sealed class bperyq : License, bpesfs
	{
		/// <summary>
		/// Every member of this class reads or writes through this reference, so it must be set
		/// before any of them is used.
		/// </summary>
		private bpesfs innerLicense;

		public bperyq(bpesfs license)
		{
			// check depends on whether license is null; a zero check throws before innerLicense is
			// assigned.
			int check = license != null ? bpeusp.vskuhm(0) : bpeusp.vskuhm(2);
			if (check == 0)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61667), bpeusp.vskuhm(96)));
			}
			innerLicense = license;
		}

		~bperyq()
		{
			// The finalizer builds its flag from vskuhm(2) while Dispose builds it from vskuhm(0),
			// which is how DisposeInner tells the two callers apart.
			DisposeInner(bpeusp.vskuhm(2) != 0);
		}

		public ICollection<string> whnbey
		{
			get
			{
				return innerLicense.whnbey;
			}
		}

		public ICollection<string> whnbez
		{
			get
			{
				return innerLicense.whnbez;
			}
		}

		public DateTime? whnbeu
		{
			get
			{
				return innerLicense.whnbeu;
			}
			set
			{
				innerLicense.whnbeu = value;
			}
		}

		public DateTime? whnbev
		{
			get
			{
				return innerLicense.whnbev;
			}
			set
			{
				innerLicense.whnbev = value;
			}
		}

		public ICollection<bpesfm> whnbfa
		{
			get
			{
				return innerLicense.whnbfa;
			}
		}

		public ICollection<bpesfn> whnbfb
		{
			get
			{
				return innerLicense.whnbfb;
			}
		}

		public string whnber
		{
			get
			{
				return innerLicense.whnber;
			}
			set
			{
				innerLicense.whnber = value;
			}
		}

		public DateTime? whnbet
		{
			get
			{
				return innerLicense.whnbet;
			}
			set
			{
				innerLicense.whnbet = value;
			}
		}

		public bpesfu whnbew
		{
			get
			{
				return innerLicense.whnbew;
			}
			set
			{
				innerLicense.whnbew = value;
			}
		}

		public override string LicenseKey
		{
			get
			{
				return innerLicense.LicenseKey;
			}
		}

		public bpesfy whnbex
		{
			get
			{
				return innerLicense.whnbex;
			}
			set
			{
				innerLicense.whnbex = value;
			}
		}

		public ICollection<bpesdh> whnbfc
		{
			get
			{
				return innerLicense.whnbfc;
			}
		}

		public string whnbes
		{
			get
			{
				return innerLicense.whnbes;
			}
			set
			{
				innerLicense.whnbes = value;
			}
		}

		public override void Dispose()
		{
			DisposeInner(bpeusp.vskuhm(0) != 0);
			// Suppressing finalization keeps the finalizer from calling DisposeInner a second time
			// after an explicit dispose.
			GC.SuppressFinalize(this);
		}

		private void DisposeInner(bool disposing)
		{
			// Depending on the flag, the method returns here without touching the wrapped license.
			if ((disposing ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) != 0)
			{
				return;
			}
			// The IDisposable cast is guarded by a type test on the same reference.
			if ((innerLicense is IDisposable ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
			{
				((IDisposable)innerLicense).Dispose();
			}
		}
	}
}
