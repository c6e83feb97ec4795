/*
 * Keeps a lock-guarded registry that maps each name to an entry holding either details or an
 * error, plus three tables of counters keyed by string pairs. qcyufe or qcyuff creates an entry.
 * qcyufc later adds counts only to entries that already exist, and the runtime type of the source
 * picks which table is used. bpescp holds three sub-objects, which its constructor creates, and
 * three plain values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace IronOcr.Extensions
{
	internal sealed class bpescp
	{
		private bpescm first;

		private bpescn second;

		private bpesco third;

		private string text;

		private bpesfi data;

		private bool flag;

		public bpescm jplsro
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}

		public bpescn jplsrp
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}

		public bpesco jplsrq
		{
			get
			{
				return third;
			}
			set
			{
				third = value;
			}
		}

		public string jplsrr
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		public bpesfi jplsrs
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public bool jplsrt
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		/// <summary>
		/// Only the three object-valued properties are filled here; the text, data and flag values
		/// keep their defaults until set.
		/// </summary>
		public bpescp()
		{
			jplsro = new bpescm();
			jplsrp = new bpescn();
			jplsrq = new bpesco();
		}
	}

	internal sealed class bpescs : bpescq, bpesav
	{
		private object syncRoot;

		private Dictionary<string, bpescv> entries;

		public IEnumerable<bpescv> stimtf
		{
			get
			{
				lock (syncRoot)
				{
					// The values are copied into a new list while the lock is held, so callers can
					// enumerate the result while other threads add entries.
					return new ReadOnlyCollection<bpescv>(new List<bpescv>(entries.Values));
				}
			}
		}

		public bpescs()
		{
			syncRoot = new object();
			entries = new Dictionary<string, bpescv>();
		}

		/// <summary>
		/// The first registration of a name wins: any later call to this method or to qcyuff with
		/// the same name is ignored. A null details value registers nothing.
		/// </summary>
		public void qcyufe(string name, bpesfs details)
		{
			if (details == null)
			{
				return;
			}
			lock (syncRoot)
			{
				if (entries.ContainsKey(name))
				{
					return;
				}
				bpescv entry = new bpescv();
				entry.hhfrkq = details;
				entries.Add(name, entry);
			}
		}

		public void qcyuff(string name, Exception error)
		{
			if (error == null)
			{
				return;
			}
			lock (syncRoot)
			{
				if (entries.ContainsKey(name))
				{
					return;
				}
				bpescv entry = new bpescv();
				entry.hhfrkr = error;
				entries.Add(name, entry);
			}
		}

		/// <summary>
		/// Calls whose argument count does not match the expected count are dropped. Each argument
		/// that is read is cast to string, so a non-string argument throws. The type checks run in
		/// order, so a source matching several types counts only in the first table that matches.
		/// </summary>
		public void qcyufc(bpesaw source, params object[] args)
		{
			if (args.Length != bpeusp.vskuhm(4))
			{
				return;
			}
			string text2 = (string)args[0];
			string methodName = (string)args[bpeusp.vskuhm(3)];
			string b = (string)args[bpeusp.vskuhm(0)];
			if (source is bpesfn)
			{
				CountFirstKind(methodName, text2, b);
				return;
			}
			if (source is bpesfm)
			{
				CountSecondKind(methodName, text2, b);
				return;
			}
			if (source is bpesdh)
			{
				CountThirdKind(methodName, text2, b);
			}
		}

		/// <summary>
		/// Names without a registered entry are silently skipped. Each key gets one counter,
		/// created on its first use, and jipijf runs on every call, including the first.
		/// </summary>
		private void CountFirstKind(string name, string first, string second)
		{
			lock (syncRoot)
			{
				bpescv entry = FindEntry(name);
				if (entry == null)
				{
					return;
				}
				bpescu key = new bpescu(first, second);
				bpesct counter;
				if (!entry.hhfrkt.TryGetValue(key, out counter))
				{
					counter = new bpesct(key.qqymeu, key.qqymev);
					entry.hhfrkt.Add(key, counter);
				}
				counter.jipijf();
			}
		}

		private void CountSecondKind(string name, string first, string second)
		{
			lock (syncRoot)
			{
				bpescv entry = FindEntry(name);
				if (entry == null)
				{
					return;
				}
				bpescu key = new bpescu(first, second);
				bpesct counter;
				if (!entry.hhfrks.TryGetValue(key, out counter))
				{
					counter = new bpesct(key.qqymeu, key.qqymev);
					entry.hhfrks.Add(key, counter);
				}
				counter.jipijf();
			}
		}

		private void CountThirdKind(string name, string first, string second)
		{
			lock (syncRoot)
			{
				bpescv entry = FindEntry(name);
				if (entry == null)
				{
					return;
				}
				bpescu key = new bpescu(first, second);
				bpesct counter;
				if (!entry.hhfrku.TryGetValue(key, out counter))
				{
					counter = new bpesct(key.qqymeu, key.qqymev);
					entry.hhfrku.Add(key, counter);
				}
				counter.jipijf();
			}
		}

		/// <summary>
		/// A null name returns null before TryGetValue is reached, because a Dictionary lookup with
		/// a null key throws.
		/// </summary>
		private bpescv FindEntry(string name)
		{
			if (name == null)
			{
				return null;
			}
			bpescv entry;
			if (entries.TryGetValue(name, out entry))
			{
				return entry;
			}
			return null;
		}

		/// <summary>
		/// A null or empty value gives an empty string. Otherwise every UTF-8 byte of the value
		/// goes into a fresh bpesfq, and its dcelnn output is returned as Base64.
		/// </summary>
		public string qcyufd(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return string.Empty;
			}
			bpesfq bpesfq2 = new bpesfq(0);
			bpesfq2.kbgkqn(Encoding.UTF8.GetBytes(value), 0, Encoding.UTF8.GetByteCount(value));
			return Convert.ToBase64String(bpesfq2.dcelnn);
		}
	}
}
