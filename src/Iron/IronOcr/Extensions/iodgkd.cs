/*
 * Holds an ordered list of child elements (nested instances of this class or iodgke) and a list of
 * per-level iodgkf states, and writes them to a Stream in two ways. The constructor that takes a
 * source iodggi fills one shared state from the source's sizes and flags, then asks the document
 * to turn each source item into elements, which become children. xrmycy writes the children's
 * content: a state header goes before each iodgke, and nested groups are written recursively.
 * xrmycz writes the group's own record, its states and its structure index, then descends into
 * children until one reports that it is done. The document held in irxjpl supplies the object
 * number and is called after each written piece.
 */
using System;
using System.Collections;
using System.IO;

#pragma warning disable 1591
namespace IronOcr.Extensions
{
	internal sealed class iodgkd:iodgid,iodgib,iodgia,iodggd
	{
		public const int irxjvm = 2;
		
		public const int irxjvn = 0;
		
		public const int irxjvo = 1;
		
		/// <summary>
		/// Byte sequences that xrmycz writes verbatim around the group record.
		/// </summary>
		private static readonly byte[] beginBytes;
		private static readonly byte[] arrayStartBytes;
		private static readonly byte[] singleEntryBytes;
		private static readonly byte[] typeBytes;
		public static readonly byte[] irxjvx;
		public static readonly byte[] irxjvy;
		public static readonly byte[] irxjvz;
		public static readonly byte[] irxjwa;
		public static readonly byte[] irxjwb;
		public static readonly byte[] irxjwc;
		
		/// <summary>
		/// Both writers act only on iodgkd and iodgke entries; xrmycy casts each entry to iodgid
		/// first.
		/// </summary>
		private readonly ArrayList children = new ArrayList();
		
		/// <summary>
		/// Stays -1 until okqjxe sets it; xrmycz writes it as it is.
		/// </summary>
		private int structureIndex = - 1;
		
		private ArrayList states;
		
		/// <summary>
		/// Stays -1 after the parameterless constructor until okqjxd or okqjxf assigns a number.
		/// </summary>
		private int objectNumber = - 1;
		
		private string name;
		
		private iodgkd parent;
		/// <summary>
		/// Checked by okqjxg; it selects how many states xrmycz writes.
		/// </summary>
		private int mode = iodiil.agynah(11);
		
		/// <summary>
		/// Has no document, so no object number is taken here; okqjxd attaches one later.
		/// </summary>
		public iodgkd():base(null)
		{
			CreateDefaultStates();
		}
		
		public iodgkd(iodgkv document):base(document)
		{
			CreateDefaultStates();
			objectNumber = irxjpl.ritapt().rbpwaq(this);
		}
		
		public iodgkd(iodgkv document, iodggi source):base(document)
		{
			CreateDefaultStates();
			children = new ArrayList();
			// Only the state at index iodiil.agynah(1) is configured from the source, and every
			// element built below shares it.
			iodgkf state = (iodgkf)states[iodiil.agynah(1)];
			objectNumber = irxjpl.ritapt().rbpwaq(this);
			// Four cases set hmkdrh and hmkdrk from kbcpsp and kbcpse. With both above the
			// threshold, hmkdrh scales kbcpsp and hmkdrk scales their sum. With only kbcpsp, both
			// scale kbcpsp. With only kbcpse, hmkdrh is reset and hmkdrk scales kbcpse. With
			// neither, both are reset. The int casts truncate the products.
			if (source.kbcpsp > iodiil.agynaj(4) && source.kbcpse > iodiil.agynaj(4))
			{
				state.hmkdrh((int)(source.kbcpsp * iodiil.agynak(3) * iodiil.agynak(71)));
				state.hmkdrk((int)((source.kbcpse + source.kbcpsp) * iodiil.agynak(3)));
			}
			else if (source.kbcpsp > iodiil.agynaj(4))
			{
				state.hmkdrh((int)(source.kbcpsp * iodiil.agynak(3) * iodiil.agynak(71)));
				state.hmkdrk((int)(source.kbcpsp * iodiil.agynak(3)));
			}
			else if (source.kbcpse > iodiil.agynaj(4))
			{
				state.hmkdrh(iodiil.agynah(1));
				state.hmkdrk((int)(source.kbcpse * iodiil.agynak(3)));
			}
			else
			{
				state.hmkdrh(iodiil.agynah(1));
				state.hmkdrk(iodiil.agynah(1));
			}
			
			state.hmkdru((int) (source.kbcpsf * iodiil.agynak(3)));
			state.hmkdrv((int) ((source.kbcpsp + source.kbcpse) * iodiil.agynak(3)));
			state.hmkdqk();
			state.hmkdrw(iodiil.agynah(1) != 0);
			
			// Picks the state's kind for hmkdrs. iodggs sources choose by kbcpsj; other sources
			// try kbcpsk, then kbcpsh with kbcpsj. The last branch stores a text and sets the
			// agynah(236) kind, which WriteStateHeader tests to write that text instead of a
			// numbered label.
			if (source is iodggs)
			{
				if (source.kbcpsj)
				{
					state.hmkdrs(iodiil.agynah(4));
				}
				else
				{
					state.hmkdrs(iodiil.agynah(8));
				}
			}
			else if (source.kbcpsk)
			{
				state.hmkdrs(iodiil.agynah(0));
			}
			else if (source.kbcpsh)
			{
				if (source.kbcpsj)
				{
					state.hmkdrs(iodiil.agynah(6));
				}
				else
				{
					state.hmkdrs(iodiil.agynah(11));
				}
			}
			else
			{
				state.hmkdre(string.Concat(source.kbcpsm, source.kbcpso.qdxatt, source.kbcpsl));
				state.hmkdrs(iodiil.agynah(236));
			}

			// A iodgfj thrown while handling one item is swallowed so the remaining items still
			// load; elements already added for that item stay in children.
			for (int i = iodiil.agynah(1); i < source.kbcpsg.Count; i += iodiil.agynah(0))
			{
				try
				{
					iodgfu item = (iodgfu)source.kbcpsg[i];
					// Items whose yteanw matches are wrapped as iodggj so that frpalp can be read
					// from them.
					if (item.yteanw == iodiil.agynah(50))
					{
						item = new iodggj((iodgfh)item);
					}
					if (item is iodggj)
					{
						state.hmkdrd(((iodggj)item).frpalp);
					}
					// The document expands one item into several elements. Nested groups get this
					// group as their parent, and iodgke elements receive the shared state through
					// bqdyxw.
					iodgia[] elements = document.ritapw().umqnpy(item);
					for (int j = iodiil.agynah(1); j < elements.Length; j += iodiil.agynah(0))
					{
						iodgia element = elements[j];
						if (element is iodgkd)
						{
							((iodgkd)element).okqjxi(this);
						}
						else if (element is iodgke)
						{
							((iodgke)element).bqdyxw(state);
						}
						// These setters run once per element on the same state object, so the
						// values from the last element are the ones that remain.
						state.hmkdrj(new iodgiw(irxjpl, new iodgfn(iodiil.agynah(11), iodiil.agynaj(101), iodiil.agynah(1), new iodgfd(iodiil.agynah(1), iodiil.agynah(1), iodiil.agynah(1)))));
						if (source.kbcpso != null && source.kbcpso.qdxatu != null)
						{
							state.hmkdrg(source.kbcpso.qdxatu);
							if (!source.kbcpso.qdxatt.StartsWith(iodiio.agynar("", 62611)) && source.kbcpso.qdxatt.Length > iodiil.agynah(1))
							{
								state.hmkdre(source.kbcpso.qdxatt.Substring(iodiil.agynah(1), iodiil.agynah(0)));
							}
						}
						else
						{
							state.hmkdrg(new iodgfn(iodiil.agynah(6), iodiil.agynaj(101), iodiil.agynah(1), new iodgfd(iodiil.agynah(1), iodiil.agynah(1), iodiil.agynah(1))));
						}
						children.Add(element);
					}
				}
				catch (iodgfj)
				{ }
			}
		}
		
		/// <summary>
		/// Builds one state per level from iodiil.agynah(1) to iodiil.agynah(9) inclusive, each
		/// tagged with its level through hmkdrn; okqjwy looks states up by list index.
		/// </summary>
		protected void CreateDefaultStates()
		{
			states = new ArrayList();
			for (int level = iodiil.agynah(1); level <= iodiil.agynah(9); level += iodiil.agynah(0))
			{
				iodgkf state = new iodgkf(irxjpl);
				state.hmkdrs(iodiil.agynah(0));
				state.hmkdrh(iodiil.agynah(1));
				state.hmkdrk(iodiil.agynah(1));
				state.hmkdrn(level);
				state.hmkdrw(iodiil.agynah(0) != 0);
				state.hmkdqk();
				states.Add(state);
			}
		}
		
		/// <summary>
		/// Writes the irxjvz marker, then the object number encoded by cqxeeu.
		/// </summary>
		protected void WriteReference(Stream output)
		{
			output.Write(irxjvz, iodiil.agynah(1), irxjvz.Length);
			byte[] number = cqxeeu(objectNumber);
			output.Write(number, iodiil.agynah(1), number.Length);
		}
		
		/// <summary>
		/// Writes a fixed prefix, the optional irxjpn marker, font bytes (from hmkdqo for the
		/// agynah(236) kind, otherwise from hmkdqp) and the state's own bytes. It then writes
		/// either the hmkdqm text through the document or a label for count. The switch offers five
		/// numbering formats; any other kind writes no label but still writes irxjwa.
		/// </summary>
		protected void WriteStateHeader(Stream output, int count, iodgkf state)
		{
			output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
			output.Write(irxjwb, iodiil.agynah(1), irxjwb.Length);
			output.Write(iodgil.irxjqf, iodiil.agynah(1), iodgil.irxjqf.Length);
			if (irxjpn)
			{
				output.Write(iodgil.irxjpn, iodiil.agynah(1), iodgil.irxjpn.Length);
			}
			output.Write(iodgix.irxjvi, iodiil.agynah(1), iodgix.irxjvi.Length);
			
			if (state.hmkdqx() == iodiil.agynah(236))
			{
				byte[] fontBytes = cqxeeu(state.hmkdqo().sjqjxm());
				output.Write(fontBytes, iodiil.agynah(1), fontBytes.Length);
			}
			else
			{
				byte[] fontBytes = cqxeeu(state.hmkdqp().sjqjxm());
				output.Write(fontBytes, iodiil.agynah(1), fontBytes.Length);
			}
			state.hmkdrx(output);
			output.Write(iodgid.irxjpj, iodiil.agynah(1), iodgid.irxjpj.Length);
			
			if (state.hmkdqx() == iodiil.agynah(236))
			{
				irxjpl.ritapr(output, state.hmkdqm(), iodiil.agynah(0) != 0, iodiil.agynah(1) != 0);
			}
			else
			{
				byte[] label;
				switch (state.hmkdqx() - iodiil.agynah(0))
				{
					case 0: 
						label = cqxeeu(count);
						output.Write(label, iodiil.agynah(1), label.Length);
						break;
					
					case 1: 
						label = iodgfk.bdjutg(iodgvd.ylsqcy(count));
						output.Write(label, iodiil.agynah(1), label.Length);
						break;
					
					case 2: 
						label = iodgfk.bdjutg(iodgvd.ylsqcv(count));
						output.Write(label, iodiil.agynah(1), label.Length);
						break;
					
					case 3: 
						label = iodgfk.bdjutg(iodgve.ngrdwr(count));
						output.Write(label, iodiil.agynah(1), label.Length);
						break;
					
					case 4: 
						label = iodgfk.bdjutg(iodgve.ngrdwo(count));
						output.Write(label, iodiil.agynah(1), label.Length);
						break;
				}
				output.Write(irxjwa, iodiil.agynah(1), irxjwa.Length);
			}
			output.Write(irxjwc, iodiil.agynah(1), irxjwc.Length);
			output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
		}
		
		/// <summary>
		/// Calls bqdyxq on every iodgke in the whole subtree, recursing into nested groups; other
		/// child types are ignored.
		/// </summary>
		protected internal void okqjww()
		{
			for (int i = iodiil.agynah(1); i < children.Count; i += iodiil.agynah(0))
			{
				iodgkd group = children[i] as iodgkd;
				if (group != null)
				{
					group.okqjww();
				}
				else
				{
					iodgke element = children[i] as iodgke;
					if (element != null)
					{
						element.bqdyxq();
					}
				}
			}
		}
		
		public int okqjwx()
		{
			return structureIndex;
		}
		
		/// <summary>
		/// An out-of-range level makes ArrayList throw; null comes back only when states was never
		/// created.
		/// </summary>
		public iodgkf okqjwy(int level)
		{
			if (states != null)
			{
				return (iodgkf) states[level];
			}
			return null;
		}
		
		public int okqjwz()
		{
			return objectNumber;
		}
		
		public int okqjxa()
		{
			return mode;
		}
		
		public string okqjxb()
		{
			return name;
		}

		public iodgkd okqjxc()
		{
			return parent;
		}
		
		/// <summary>
		/// Replaces the document and takes a new object number from it, discarding the old one.
		/// </summary>
		public void  okqjxd(iodgkv document)
		{
			irxjpl = document;
			objectNumber = irxjpl.ritapt().rbpwaq(this);
		}
		
		public void  okqjxe(int value)
		{
			structureIndex = value;
		}
		
		/// <summary>
		/// Sets the value on this group and on all its children, but not on its states.
		/// </summary>
		public override void  xhomjv(bool value)
		{
			base.xhomjv(value);
			for (int i = iodiil.agynah(1); i < children.Count; i += iodiil.agynah(0))
			{
				((iodgia) children[i]).xhomjv(value);
			}
		}
		
		/// <summary>
		/// Unlike xhomjv, this also passes the value to every state.
		/// </summary>
		public override void  xhomjw(bool value)
		{
			base.xhomjw(value);
			for (int i = iodiil.agynah(1); i < children.Count; i += iodiil.agynah(0))
			{
				iodgia child = (iodgia) children[i];
				child.xhomjw(value);
			}
			for (int i = iodiil.agynah(1); i < states.Count; i += iodiil.agynah(0))
			{
				((iodgkf) states[i]).xhomjw(value);
			}
		}
		
		public void  okqjxf(int value)
		{
			objectNumber = value;
		}
		
		/// <summary>
		/// Accepts only 0, iodiil.agynah(0) or iodiil.agynah(11). A mode that matches no case in
		/// xrmycz leaves its count at -1, so no states are written.
		/// </summary>
		public void  okqjxg(int value)
		{
			if (value != 0 && value != iodiil.agynah(0) && value != iodiil.agynah(11))
			{
				throw new ArgumentException(iodiio.agynar("", 61049));
			}
			mode = value;
		}
		
		public void  okqjxh(string value)
		{
			name = value;
		}
		
		public void  okqjxi(iodgkd value)
		{
			parent = value;
		}
		
		/// <summary>
		/// count grows only for iodgke children, so labels number elements and skip nested groups.
		/// A state whose hmkdqt() is 0 triggers okqjww over the whole group before it is written.
		/// </summary>
		public override void  xrmycy(Stream output)
		{
			if (!irxjpn)
			{
				output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
			}
			
			int count = iodiil.agynah(1);
			if (children != null)
			{
				for (int i = iodiil.agynah(1); i < children.Count; i += iodiil.agynah(0))
				{
					iodgid child = (iodgid)children[i];
					if (child is iodgke)
					{
						count += iodiil.agynah(0);
						iodgke element = (iodgke)child;
						iodgkf state = element.bqdyxs();
						if (state.hmkdqt() == 0)
						{
							okqjww();
						}
						// Only the child at index 0 gets the state's hmkdry output and this
						// group's reference before its header.
						if (i == 0)
						{
							state.hmkdry(output);
							WriteReference(output);
						}
						WriteStateHeader(output, count, state);
						element.xrmycy(output);
						// The separator is left out only for the last child when irxjpn is set and
						// the state's kind is not above iodiil.agynah(1).
						if (i < children.Count - iodiil.agynah(0) || !irxjpn || state.hmkdqx() > iodiil.agynah(1))
						{
							output.Write(iodgik.irxjqc, iodiil.agynah(1), iodgik.irxjqc.Length);
						}
						irxjpl.ritapz(output);
					}
					else if (child is iodgkd)
					{
						((iodgkd)child).xrmycy(output);
						// After a nested group writes its content, this group's own reference
						// follows it.
						WriteReference(output);
						irxjpl.ritapz(output);
					}
				}
			}
			if (!irxjpn)
			{
				output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
				output.Write(iodgil.irxjqf, iodiil.agynah(1), iodgil.irxjqf.Length);
			}
		}
		
		public void xrmycz(Stream output)
		{
			output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
			output.Write(beginBytes, iodiil.agynah(1), beginBytes.Length);
			output.Write(typeBytes, iodiil.agynah(1), typeBytes.Length);
			byte[] reference = cqxeeu(irxjpl.ritapx());
			output.Write(reference, iodiil.agynah(1), reference.Length);
			
			// In mode 1 an explicit single-entry marker is written and only iodiil.agynah(0)
			// states are emitted; the other modes emit every state.
			int count = -1;
			switch (mode)
			{
				case 0:
					count = states.Count;
					break;
				
				case 1:
					output.Write(singleEntryBytes, iodiil.agynah(1), singleEntryBytes.Length);
					byte[] single = cqxeeu(iodiil.agynah(0));
					output.Write(single, iodiil.agynah(1), single.Length);
					count = iodiil.agynah(0);
					break;
				
				case 2:
					output.Write(arrayStartBytes, iodiil.agynah(1), arrayStartBytes.Length);
					count = states.Count;
					break;
			}
			
			irxjpl.ritapz(output);
			for (int i = iodiil.agynah(1); i < count; i += iodiil.agynah(0))
			{
				((iodgkf)states[i]).xrmycz(output);
				irxjpl.ritapz(output);
			}
			output.Write(irxjvx, iodiil.agynah(1), irxjvx.Length);
			
			byte[] index = cqxeeu(structureIndex);
			output.Write(index, iodiil.agynah(1), index.Length);
			output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
			irxjpl.ritapz(output);
			
			// Stops after the first nested group is written, or at the first iodgke whose bqdyxx
			// returns true; later children are not written by this call.
			if (children != null)
			{
				for (int i = iodiil.agynah(1); i < children.Count; i += iodiil.agynah(0))
				{
					iodgid child = (iodgid)children[i];
					if (child is iodgkd)
					{
						((iodgkd)child).xrmycz(output);
						return;
					}
					if (child is iodgke && ((iodgke)child).bqdyxx(output))
					{
						return;
					}
				}
			}
		}
	}
}
