/*
 * Parses a string into a tree of bpesee nodes in one left-to-right pass. A stack tracks the open
 * containers, and a StringBuilder collects the characters of the current token. ptfauj drives the
 * scan. ReadQuoted copies a quoted run with escape handling, and ParseValue turns a buffered token
 * into a typed value. The flag records whether the buffered token came from a quoted run. rrrpmi
 * holds the deepest stack size that ptfauj has reached.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace IronOcr.Extensions
{
	internal sealed class bpesej
	{
		public bpesej()
		{
		}

		/// <summary>
		/// ptfauj only ever raises this value, so across repeated calls on one instance it keeps
		/// the largest depth seen unless it is set from outside.
		/// </summary>
		public int rrrpmi
		{
			get
			{
				return this.maxDepth;
			}
			set
			{
				this.maxDepth = value;
			}
		}

		/// <summary>
		/// Structural characters open or close containers, add keys or separate items, and every
		/// other non-whitespace character is buffered. Malformed input throws bpesei with the scan
		/// position. Empty or whitespace-only input returns null.
		/// </summary>
		public bpesee ptfauj(string aik)
		{
			bpesee current = null;
			// True while the buffer holds quoted text, so ParseValue keeps it as a string; any
			// plain character resets it.
			bool flag = false;
			StringBuilder stringBuilder = new StringBuilder();
			int i = 0;
			Stack<bpesee> stack = new Stack<bpesee>();
			while (i < aik.Length)
			{
				char c = aik[i];
				if (char.IsWhiteSpace(c))
				{
					i++;
					continue;
				}
				// The new bpeseh is pushed before it is attached to current, and attaching it to a
				// ykvhue node is rejected.
				if (c == bpeusp.vskuhm(904))
				{
					bpeseh objectItem = new bpeseh();
					stack.Push(objectItem);
					if (current != null)
					{
						if (current.ykvhue)
						{
							throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 61127), bpeusp.vskuhm(927)), i);
						}
						current.Add(objectItem);
					}
					// Clearing the buffer discards any plain text that came before the container.
					stringBuilder.Length = 0;
					current = objectItem;
					if (stack.Count > this.rrrpmi)
					{
						this.rrrpmi = stack.Count;
					}
				}
				else if (c == bpeusp.vskuhm(268))
				{
					// When nested, the parent is pushed rather than the new bpeseg; a top-level
					// bpeseg is pushed itself.
					bpeseg bpesegItem = new bpeseg();
					if (current != null)
					{
						current.Add(bpesegItem);
						stack.Push(current);
					}
					else if (stack.Count == 0)
					{
						stack.Push(bpesegItem);
					}
					else
					{
						throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 60849), bpeusp.vskuhm(618)), i);
					}
					stringBuilder.Length = 0;
					current = bpesegItem;
					if (stack.Count > this.rrrpmi)
					{
						this.rrrpmi = stack.Count;
					}
				}
				else if (c == bpeusp.vskuhm(911))
				{
					// A pending token becomes the fyxmks of the open bpesef, and a bpesef left
					// without a value is an error. The popped entry must be a bpeseh.
					if (stack.Count == 0)
					{
						throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 63015), bpeusp.vskuhm(928)), i);
					}
					bpesef pair = current as bpesef;
					if (stringBuilder.Length != 0)
					{
						if (pair == null)
						{
							throw new bpesei(string.Format(bpespg.pyapmn(bpeuss.vskuhw("", 58732), bpeusp.vskuhm(638)), stringBuilder), i);
						}
						pair.fyxmks = bpesej.ParseValue(stringBuilder, flag);
					}
					else if (pair != null && pair.fyxmks == null)
					{
						throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 59505), bpeusp.vskuhm(929)), i);
					}
					current = stack.Pop() as bpeseh;
					if (current == null)
					{
						throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 61127), bpeusp.vskuhm(927)), i);
					}
					stringBuilder.Length = 0;
				}
				else if (c == bpeusp.vskuhm(208))
				{
					if (stack.Count == 0)
					{
						throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 63015), bpeusp.vskuhm(928)));
					}
					// A pending token is flushed into the bpeseg as its last element before the
					// pop.
					if (current is bpeseg && stringBuilder.Length != 0)
					{
						current.Add(bpesej.ParseValue(stringBuilder, flag));
					}
					current = stack.Pop();
					stringBuilder.Length = 0;
				}
				else if (c == bpeusp.vskuhm(136))
				{
					// A key needs quoted buffered text and a bpeseh as current. The new bpesef
					// with a null value stays current until its value arrives.
					if (stringBuilder.Length == 0)
					{
						throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 60849), bpeusp.vskuhm(618)), i);
					}
					if (!flag)
					{
						throw new bpesei(string.Format(bpespg.pyapmn(bpeuss.vskuhw("", 59091), bpeusp.vskuhm(930)), stringBuilder), i);
					}
					string b3 = stringBuilder.ToString();
					stringBuilder.Length = 0;
					bpesef bpesefItem = new bpesef(b3, null);
					bpeseh bpeseh = current as bpeseh;
					if (bpeseh == null)
					{
						throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 61060), bpeusp.vskuhm(931)), i);
					}
					bpeseh.Add(bpesefItem);
					current = bpesefItem;
				}
				else if (c == bpeusp.vskuhm(110))
				{
					flag = true;
					// ReadQuoted returns the index of the closing quote, so the i++ at the end of
					// the loop steps past it.
					i = bpesej.ReadQuoted(stringBuilder, i, aik);
					if (current != null)
					{
						// The value is added at once only to a tdusnl or ksnryj node; otherwise it
						// stays buffered, for example as a key.
						if (current.tdusnl || current.ksnryj)
						{
							current.Add(bpesej.ParseValue(stringBuilder, flag));
							stringBuilder.Length = 0;
						}
						if (!current.tdusnl)
						{
							current = stack.Peek();
						}
					}
				}
				else if (c == bpeusp.vskuhm(129))
				{
					// Flushes a pending token into current. Unless current is tdusnl, it then
					// returns to the stack top so the next item attaches to the enclosing
					// container.
					bool restoreParent = false;
					if (stringBuilder.Length > 0)
					{
						if (current == null || current.ykvhue)
						{
							throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 58593), bpeusp.vskuhm(932)), i);
						}
						current.Add(bpesej.ParseValue(stringBuilder, flag));
						stringBuilder.Length = 0;
					}
					if (!current.tdusnl)
					{
						restoreParent = true;
					}
					if (restoreParent)
					{
						if (stack.Count == 0)
						{
							throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 62952), bpeusp.vskuhm(933)), i);
						}
						current = stack.Peek();
					}
				}
				else
				{
					stringBuilder.Append(aik[i]);
					flag = false;
				}
				i++;
			}
			// Input that ends with containers still open is rejected.
			if (stack.Count != 0)
			{
				throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 57400), bpeusp.vskuhm(934)), i);
			}
			return current;
		}

		/// <summary>
		/// Tries int, then long, then invariant-culture double, then bool, and falls back to the
		/// raw text. For example, "3000000000" is out of int range and becomes a long, and "1,000"
		/// fails both integer parses but becomes the double 1000.
		/// </summary>
		private static object ParseValue(StringBuilder buffer, bool quoted)
		{
			string text = buffer.ToString();
			if (quoted)
			{
				return text;
			}
			int intValue;
			if (int.TryParse(text, out intValue))
			{
				return intValue;
			}
			long longValue;
			if (long.TryParse(text, out longValue))
			{
				return longValue;
			}
			double doubleValue;
			if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue))
			{
				return doubleValue;
			}
			bool boolValue;
			if (bool.TryParse(text, out boolValue))
			{
				return boolValue;
			}
			return text;
		}

		/// <summary>
		/// Appends the characters after the opening quote at start, translating escapes. Reaching
		/// the end of source without a closing quote throws.
		/// </summary>
		private static int ReadQuoted(StringBuilder buffer, int start, string source)
		{
			int i = start + 1;
			while (i < source.Length)
			{
				char c = source[i];
				if (c == bpeusp.vskuhm(16))
				{
					i++;
					c = source[i];
					if (c == bpeusp.vskuhm(263))
					{
						buffer.Append((char)bpeusp.vskuhm(17));
					}
					else if (c == bpeusp.vskuhm(16))
					{
						buffer.Append(c);
					}
					else if (c == bpeusp.vskuhm(218))
					{
						buffer.Append((char)bpeusp.vskuhm(91));
					}
					else if (c == bpeusp.vskuhm(935))
					{
						buffer.Append((char)bpeusp.vskuhm(44));
					}
					else if (c == bpeusp.vskuhm(158))
					{
						buffer.Append((char)bpeusp.vskuhm(105));
					}
					else if (c == bpeusp.vskuhm(158) + 2)
					{
						buffer.Append((char)bpeusp.vskuhm(21));
					}
					else if (c == bpeusp.vskuhm(158) + 3)
					{
						// This escape reads a fixed count of following characters as a number,
						// appends it as one char, and skips past them.
						string text = source.Substring(i + 1, bpeusp.vskuhm(5));
						buffer.Append((char)int.Parse(text, (NumberStyles)bpeusp.vskuhm(58)));
						i += bpeusp.vskuhm(5);
					}
					else
					{
						// An unrecognised escape keeps both the escape character and the character
						// after it.
						buffer.Append((char)bpeusp.vskuhm(16));
						buffer.Append(c);
					}
				}
				else if (c == bpeusp.vskuhm(110))
				{
					return i;
				}
				else
				{
					buffer.Append(c);
				}
				i++;
			}
			throw new bpesei(bpespg.pyapmn(bpeuss.vskuhw("", 60580), bpeusp.vskuhm(316)), i);
		}

		private int maxDepth;
	}
}
