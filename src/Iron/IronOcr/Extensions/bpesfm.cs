/*
 * Holds one named entry made of a tag, details text, an optional date and two byte arrays, and
 * reports each property read to registered bpesav observers. Every getter first calls yntfca with
 * an argument array ending in null and the entry name, then returns its field; setters store
 * without notifying.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class bpesfm : bpesaw
	{
		/// <summary>
		/// Observers are called in the order they were registered; Add accepts duplicates, so a
		/// listener added twice is called twice per read.
		/// </summary>
		private List<bpesav> listeners = new List<bpesav>();

		private string tag;

		private string name;

		private string details;

		private DateTime? date;

		private byte[] data;

		private byte[] extraData;

		public IEnumerable<bpesav> xcwdmp => listeners;

		public string xcwdmq
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 63578), 1164), null, name);
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		public string Name
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 60874), 553), null, name);
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string waruak
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 63007), 1165), null, name);
				return details;
			}
			set
			{
				details = value;
			}
		}

		public DateTime? xcwdmr
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 61848), 1166), null, name);
				return date;
			}
			set
			{
				date = value;
			}
		}

		public byte[] warual
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 63653), 1167), null, name);
				return data;
			}
			set
			{
				data = value;
			}
		}

		public byte[] waruam
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 57768), 1168), null, name);
				return extraData;
			}
			set
			{
				extraData = value;
			}
		}

		protected bpesfm()
		{
		}

		/// <summary>
		/// Only the name is set; both byte arrays, the date, tag and details stay null until
		/// assigned.
		/// </summary>
		public bpesfm(string entryName)
			: this()
		{
			if (entryName == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60397), 1169));
			}
			name = entryName;
		}

		public bpesfm(string entryName, byte[] entryData)
			: this()
		{
			if (entryName == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60622), 1170));
			}
			if (entryData == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61061), 1171));
			}
			name = entryName;
			data = entryData;
		}

		/// <summary>
		/// Byte arrays are cloned so the copy does not share buffers with the source; listeners are
		/// not copied, so the copy starts with the empty list from the field initializer.
		/// </summary>
		public bpesfm(bpesfm other)
		{
			if (other == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63120), 1172));
			}
			tag = other.tag;
			name = other.name;
			if (other.data != null)
			{
				data = (byte[])other.data.Clone();
			}
			details = other.details;
			date = other.date;
			if (other.extraData != null)
			{
				extraData = (byte[])other.extraData.Clone();
			}
		}

		public void yntfby(bpesav listener)
		{
			if (listener == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62954), 1083));
			}
			listeners.Add(listener);
		}

		public void yntfbz(bpesav listener)
		{
			if (listener == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62090), 646));
			}
			// List.Remove drops only the first matching registration and ignores a listener that
			// was never added.
			listeners.Remove(listener);
		}

		public void yntfca(params object[] args)
		{
			// A listener must not call yntfby or yntfbz from inside qcyufc, because changing the
			// list during this foreach makes the enumerator throw InvalidOperationException.
			foreach (bpesav item in listeners)
			{
				item.qcyufc(this, args);
			}
		}
	}
}
