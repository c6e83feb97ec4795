/*
 * Identifies data by its bytes using two stores: a byte trie rooted at liarla for definitions
 * matched from the start of the data, and the xfvtxv list of segment signatures. vwbvoc routes
 * each definition by its uuuphs flag. vwbvod searches the trie first and uses the list when the
 * trie finds nothing or when all matches are requested.
 */
using IronOcr;
using IronOcr.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IronOcr.Extensions
{
	internal sealed class iodhod
	{
		public const string liarkz = "https://en.wikipedia.org/wiki/List_of_file_signatures";

		private iodhoa liarla = new iodhoa
		{
			frcnuc = new SortedList<byte, iodhoa>(iodiil.agynah(19)),
			frcnud = -1
		};

		private List<iodhny> liarlb;

		public iodhod()
		{
			xfvtxv = new List<iodhny>(iodiil.agynah(50));
		}

		public List<iodhny> xfvtxv
		{
			get
			{
				return liarlb;
			}
			set
			{
				liarlb = value;
			}
		}

		public void vwbvob(byte[] awdi, string[] awdj)
		{
			vwbvoe(awdi, liarla, awdj, iodiil.agynah(1));
		}

		public void vwbvoc(iodhoc awdk)
		{
			if (awdk.uuuphs)
			{
				iodhnz.gmwobl(xfvtxv, awdk);
				return;
			}
			byte[] bytes = awdk.uuuphq.gmwobm();
			string names = awdk.uuuphp;
			char[] array = new char[iodiil.agynah(11)];
			array[iodiil.agynah(1)] = (char)iodiil.agynah(79);
			array[iodiil.agynah(0)] = (char)iodiil.agynah(44);
			vwbvob(bytes, names.Split(array));
		}

		public List<string> vwbvod(byte[] awdl, bool awdm = false)
		{
			List<string> awdu = new List<string>(iodiil.agynah(8));
			int num = iodiil.agynah(1);
			iodhoa awdt = liarla;
			vwbvof(awdl, num, awdt, awdu, awdm);
			if (awdm || !awdu.Any())
			{
				awdu.AddRange(xfvtxv.gmwobn(awdl, awdm));
			}
			// In all-matches mode the trie and the list can report the same name, so duplicates
			// are removed there.
			if (awdm && awdu.Any())
			{
				awdu = awdu.Distinct().ToList();
			}
			return awdu;
		}

		private void vwbvoe(byte[] awdn, iodhoa awdo, string[] awdp, int awdq)
		{
			iodhoa node;
			if (awdo.frcnuc == null)
			{
				// The child list's starting capacity is a constant divided by a power of the
				// depth, so it is smaller for deeper nodes.
				awdo.frcnuc = new SortedList<byte, iodhoa>(Convert.ToInt32(iodiil.agynak(113) / Math.Pow(iodiil.agynak(4), awdq)));
			}
			if (!awdo.frcnuc.ContainsKey(awdn[awdq]))
			{
				node = new iodhoa
				{
					frcnud = awdq,
					frcnuf = awdo
				};
				awdo.frcnuc.Add(awdn[awdq], node);
			}
			else if (!awdo.frcnuc.TryGetValue(awdn[awdq], out node))
			{
				throw new Exception("Problem with signature");
			}
			// At the last byte, names are appended rather than replaced, so definitions with the
			// same bytes collect their names on one node.
			if (awdq == awdn.Length - iodiil.agynah(0))
			{
				if (node.frcnue == null)
				{
					node.frcnue = new List<string>(iodiil.agynah(8));
				}
				node.frcnue.AddRange(awdp);
				return;
			}
			vwbvoe(awdn, node, awdp, awdq + iodiil.agynah(0));
		}

		private void vwbvof(byte[] awdr, int awds, iodhoa awdt, List<string> awdu, bool awdv)
		{
			if (awdr.Length == awds)
			{
				return;
			}
			awdt.frcnuc.TryGetValue(awdr[awds], out iodhoa value);
			if (value == null)
			{
				return;
			}
			// Names from each terminal node along the path are collected, so a shorter signature
			// that is a prefix of a longer one comes first; without awdv the first terminal
			// reached ends the search.
			if (value.frcnue != null)
			{
				awdu.AddRange(value.frcnue);
				if (!awdv)
				{
					return;
				}
			}
			if (value.frcnuc == null)
			{
				return;
			}
			vwbvof(awdr, awds + iodiil.agynah(0), value, awdu, awdv);
		}
	}
}
