/*
 * Holds a named string entry with a tag and a value, and follows the same pattern as the
 * byte-array entry type. Each getter first passes this instance and an argument array ending in
 * null and the entry name to every registered bpesav through yntfca. Setters store silently.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class bpesfn : bpesaw
	{
		private List<bpesav> listeners = new List<bpesav>();

		private string tag;

		private string name;

		private string value;

		public IEnumerable<bpesav> xcwdmp => listeners;

		public string xcwdmq
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 60169), 1173), null, name);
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
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 59315), 917), null, name);
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string vbldoe
		{
			get
			{
				yntfca(bpespg.pyapmn(bpeuss.vskuhw("", 62482), 1174), null, name);
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}

		protected bpesfn()
		{
		}

		/// <summary>
		/// Both arguments are required here, while the single-argument constructor leaves the value
		/// null until it is set.
		/// </summary>
		public bpesfn(string entryName, string entryValue)
			: this()
		{
			if (entryName == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60552), 1175));
			}
			if (entryValue == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59542), 1176));
			}
			name = entryName;
			value = entryValue;
		}

		public bpesfn(string entryName)
			: this()
		{
			if (entryName == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59937), 1177));
			}
			name = entryName;
		}

		/// <summary>
		/// Copies the three fields directly, since strings are immutable and need no cloning; the
		/// copy starts with no listeners.
		/// </summary>
		public bpesfn(bpesfn other)
		{
			if (other == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58856), 1178));
			}
			tag = other.tag;
			name = other.name;
			value = other.value;
		}

		public void yntfby(bpesav listener)
		{
			if (listener == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58006), 1179));
			}
			listeners.Add(listener);
		}

		public void yntfbz(bpesav listener)
		{
			if (listener == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57563), 1180));
			}
			listeners.Remove(listener);
		}

		/// <summary>
		/// Notifies listeners in registration order; adding or removing one from inside qcyufc
		/// changes the list mid-enumeration and makes the foreach throw.
		/// </summary>
		public void yntfca(params object[] args)
		{
			foreach (bpesav item in listeners)
			{
				item.qcyufc(this, args);
			}
		}
	}
}
