/*
 * Turns a detected table grid into recognized table data. hhphxv splits a page image into crops of
 * table cells, with tall cells kept apart from the rest, and crops of the other grid regions,
 * taken from a copy where the table cells are painted white. hhphxu runs recognition on those
 * crops and shifts each word into page coordinates using its region's top-left corner. hhphxy
 * groups words by the cell that contains their center and builds TableInfo records from them.
 * hhphxw and hhphxx are small helpers for cell shape and text cleanup, and hhphxz through hhphye
 * slice fields out of the two strings of a dtbskg record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OpenCvSharp;
using Rectangle = OpenCvSharp.Rect;
using Size = OpenCvSharp.Size;
using IronOcr.Extension.AdvancedScan;

namespace Iron.Ocr.Extensions
{
	internal partial class xjirbu
	{
		/// <summary>
		/// Merges boxes that largely overlap: a pair is joined when their intersection area,
		/// divided by the smaller box's area, passes both thresholds, and the pair is replaced in
		/// the working copy by one box spanning both. Because the ratio uses the smaller area, a
		/// box wholly inside another scores 1 whatever the sizes; a 4x4 box inside a 10x10 one
		/// gives 16/16. Equal-area boxes never merge, since the area test is strict. The result is
		/// sorted by X, then Y.
		/// </summary>
		private static List<Rectangle> hhphxt(List<Rectangle> rectangles)
		{
			List<Rectangle> list = new List<Rectangle>(rectangles);
			using (List<Rectangle>.Enumerator enumerator = rectangles.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Rectangle current = enumerator.Current;
					// Filters a snapshot of the working list, so adds and removes in the loop body
					// don't disturb this enumeration.
					foreach (Rectangle rectangle in list.ToList<Rectangle>().Where(delegate (Rectangle x)
					{
						float currentArea = (float)current.Width * (float)current.Height;
						float otherArea = (float)x.Width * (float)x.Height;
						if (currentArea > otherArea)
						{
							float overlap = (float)current.Intersect(x).Width * (float)current.Intersect(x).Height;
							float smaller = (float)Math.Min(currentArea, otherArea);
							if (overlap / smaller > xjirwl.pdciqg(281))
							{
								return true;
							}
						}
						return false;
					}))
					{
						Rectangle first = current;
						Rectangle second = rectangle;
						float num = (float)(first.Width * first.Height);
						float num2 = (float)(second.Width * second.Height);
						if (num > num2)
						{
							Rectangle rectangle2 = Rectangle.Intersect(first, second);
							float num3 = (float)(rectangle2.Width * rectangle2.Height);
							float num4 = num3 / Math.Min(num, num2);
							if (num4 > xjirwm.pdciqm(9))
							{
								Point[] array = new Point[]
								{
									first.TopLeft,
									first.BottomRight,
									second.TopLeft,
									second.BottomRight
								};
								// The merged box runs from the smallest X and Y to the largest
								// among the four corners, which is the bounding box of both; for a
								// box fully inside another this equals the outer box.
								int num5 = (from p in array
								orderby p.X
								select p).First<Point>().X;
								int num6 = (from p in array
								orderby p.Y
								select p).First<Point>().Y;
								int num7 = (from p in array
								orderby p.X
								select p).Last<Point>().X;
								int num8 = (from p in array
								orderby p.Y
								select p).Last<Point>().Y;
								int width = num7 - num5;
								int height = num8 - num6;
								Rectangle item = new Rectangle(num5, num6, width, height);
								list.Add(item);
								// Remove matches by value and takes out the first equal rectangle;
								// if that rectangle was already merged away it just returns false.
								list.Remove(first);
								list.Remove(second);
							}
						}
					}
				}
			}
			return list.OrderBy((Rectangle x) => x.X).ThenBy((Rectangle x) => x.Y).ToList<Rectangle>();
		}

		/// <summary>
		/// Recognizes the text in each layout region and returns the words in page coordinates:
		/// xgjifi regions are read with engine and xgjifj regions with engines. Each box is shifted
		/// by its region's top-left corner and its angle is reset to a fixed value, and non-empty
		/// text goes through hhphxx.
		/// </summary>
		private List<xjirvp> hhphxu(xjirca layout, xjirvi engine, List<xjirvi> engines, List<string> names)
		{
			List<xjirvp> list = new List<xjirvp>();
			xjirbv helper = new xjirbv();
			// Decoded once here, then used as a prefix of the extra text passed to every engine
			// after the first.
			string @string = Encoding.UTF8.GetString(this.ejygpk);
			foreach (xjirbz region in layout.xgjifi)
			{
				Point2f origin = new Point2f(region.vextsu.TopLeft.X, region.vextsu.TopLeft.Y);
				// Each xgjifi region is read twice: as it is, and enlarged by this factor.
				float scale = xjirwm.pdciqm(11);
				Mat scaled = region.vextst.Resize(new Size((double)(region.vextst.Width * scale), (double)(region.vextst.Height * scale)), xjirwm.pdciqn(1), xjirwm.pdciqn(1), InterpolationFlags.Linear);
				xjirvo result = hhphwf(region.vextst, engine, "");
				xjirvo scaledResult = hhphwf(scaled, engine, "");
				// Walks the unscaled result's words and pairs them with the enlarged result by
				// index. Text and the third value come from the enlarged pass when it has that
				// index, else from the unscaled pass, while the box always comes from the unscaled
				// pass. Extra words in the enlarged pass are dropped.
				for (int i = 0; i < result.kcqkug.Length; i++)
				{
					xjirvp word = i < scaledResult.kcqkug.Length ? scaledResult.kcqkug.ElementAt(i) : result.kcqkug[i];
					Point2f center = new Point2f(origin.X + result.kcqkug[i].vtgoyw.Center.X, origin.Y + result.kcqkug[i].vtgoyw.Center.Y);
					RotatedRect box = new RotatedRect(center, result.kcqkug[i].vtgoyw.Size, xjirwm.pdciqm(9));
					string str = "";
					if (word.vtgoyx != "")
					{
						str = hhphxx(word.vtgoyx);
					}
					xjirvp item = new xjirvp(box, str, word.vtgoyy);
					list.Add(item);
				}
			}
			foreach (xjirbz region2 in layout.xgjifj)
			{
				Point2f origin2 = new Point2f(region2.vextsu.TopLeft.X, region2.vextsu.TopLeft.Y);
				// With several engines, the first one (found by reference) runs with an empty
				// extra string and sets j to its word count. The others get the decoded prefix
				// plus helper.ahjhbt(names[0]), so names needs at least one entry; hhphwy then
				// merges all the results using j.
				if (engines.Count<xjirvi>() > 1)
				{
					int j = 0;
					List<xjirvo> list2 = new List<xjirvo>();
					string str2 = helper.ahjhbt(names[0]);
					string text = @string + str2;
					xjirvo combined;
					foreach (xjirvi current in engines)
					{
						// Each engine reads its own clone of the crop.
						Mat image = region2.vextst.Clone();
						if (!object.ReferenceEquals(current, engines.First<xjirvi>()))
						{
							xjirvo item2 = hhphwf(image, current, text);
							list2.Add(item2);
						}
						else
						{
							xjirvo firstResult = hhphwf(image, current, "");
							list2.Add(firstResult);
							j = firstResult.kcqkug.Count<xjirvp>();
						}
					}
					combined = hhphwy(list2, j);
					for (int k = 0; k < combined.kcqkug.Length; k++)
					{
						Point2f point4 = new Point2f(origin2.X + combined.kcqkug[k].vtgoyw.Center.X, origin2.Y + combined.kcqkug[k].vtgoyw.Center.Y);
						RotatedRect box2 = new RotatedRect(point4, combined.kcqkug[k].vtgoyw.Size, xjirwm.pdciqm(9));
						string str3 = "";
						if (combined.kcqkug[k].vtgoyx != "")
						{
							str3 = hhphxx(combined.kcqkug[k].vtgoyx);
						}
						xjirvp item3 = new xjirvp(box2, str3, combined.kcqkug[k].vtgoyy);
						list.Add(item3);
					}
				}
				else
				{
					// With a single engine, engines must hold one entry, or engines[0] throws.
					xjirvo single = hhphwf(region2.vextst, engines[0], "");
					for (int l = 0; l < single.kcqkug.Length; l++)
					{
						Point2f point5 = new Point2f(origin2.X + single.kcqkug[l].vtgoyw.Center.X, origin2.Y + single.kcqkug[l].vtgoyw.Center.Y);
						RotatedRect box3 = new RotatedRect(point5, single.kcqkug[l].vtgoyw.Size, xjirwm.pdciqm(9));
						string str4 = "";
						if (single.kcqkug[l].vtgoyx != "")
						{
							str4 = hhphxx(single.kcqkug[l].vtgoyx);
						}
						xjirvp item4 = new xjirvp(box3, str4, single.kcqkug[l].vtgoyy);
						list.Add(item4);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Builds the layout from a grid: every table cell becomes a crop of the original image,
		/// going into the first list when hhphxw finds it tall and into the second otherwise. Each
		/// tbaaxy region is then cropped from a copy with all cells filled white, so text inside
		/// table cells is blanked out of those regions. When tbaaxx is null, only the tbaaxy
		/// regions are added.
		/// </summary>
		private static xjirca hhphxv(xjirby grid, Mat image)
		{
			List<xjirbz> list = new List<xjirbz>();
			List<xjirbz> list2 = new List<xjirbz>();
			// The white fill goes on a clone so that the caller's image and the cell crops, which
			// share its pixels, stay unchanged.
			Mat mat = image.Clone();
			if (grid.tbaaxx != null)
			{
				foreach (xjirbw table in grid.tbaaxx)
				{
					foreach (Rectangle rectangle in table.ffqvmz)
					{
						Mat cellImage = new Mat(image, rectangle);
						bool isTall = hhphxw(rectangle);
						if (isTall)
						{
							xjirbz item = new xjirbz(cellImage, rectangle);
							list.Add(item);
							// A thickness of -1 fills the rectangle instead of drawing its
							// outline.
							mat.Rectangle(rectangle.TopLeft, rectangle.BottomRight, Scalar.White, -1, (LineTypes)xjirwm.pdciqk(10), 0);
						}
						else
						{
							xjirbz item2 = new xjirbz(cellImage, rectangle);
							list2.Add(item2);
							mat.Rectangle(rectangle.TopLeft, rectangle.BottomRight, Scalar.White, -1, (LineTypes)xjirwm.pdciqk(10), 0);
						}
					}
				}
			}
			foreach (Rectangle rectangle2 in grid.tbaaxy)
			{
				Mat remaining = new Mat(mat, rectangle2);
				xjirbz item3 = new xjirbz(remaining, rectangle2);
				list2.Add(item3);
			}
			return new xjirca(list, list2);
		}

		/// <summary>
		/// A box is tall when its height divided by its width exceeds the threshold; 20 wide and
		/// 100 high gives 5. Float division makes a zero width with positive height infinite, which
		/// counts as tall, while a 0x0 box gives NaN and does not.
		/// </summary>
		private static bool hhphxw(Rectangle rectangle)
		{
			float width = (float)rectangle.Width;
			float height = (float)rectangle.Height;
			if (height / width > xjirwm.pdciqn(33))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tidies the edge characters of recognized text. The text must be non-empty because First
		/// throws otherwise, which is why callers skip empty strings. If the text starts with one
		/// of two marker characters and its paired character is neither last nor at the fixed
		/// offset from the end, a paired suffix is appended. Otherwise one trailing character from
		/// a set of six is dropped, or, failing that, one specific leading character. At most one
		/// branch runs.
		/// </summary>
		private static string hhphxx(string text)
		{
			if (text.First<char>() == xjirwm.pdciqk(63) || text.First<char>() == xjirwm.pdciqk(64))
			{
				if (text.First<char>() == xjirwm.pdciqk(63) && text.Last<char>() != xjirwm.pdciqk(65) && (text.Count<char>() < xjirwm.pdciqk(4) || text[text.Count<char>() - xjirwm.pdciqk(4)] != xjirwm.pdciqk(65)))
				{
					text += xjirwl.pdciqh(6330);
				}
				else if (text.First<char>() == xjirwm.pdciqk(64) && text.Last<char>() != xjirwm.pdciqk(66) && (text.Count<char>() < xjirwm.pdciqk(4) || text[text.Count<char>() - xjirwm.pdciqk(4)] != xjirwm.pdciqk(66)))
				{
					text += xjirwl.pdciqh(6278);
				}
			}
			else if (text.Last<char>() == xjirwm.pdciqk(63) || text.Last<char>() == xjirwm.pdciqk(65) || text.Last<char>() == xjirwm.pdciqk(64) || text.Last<char>() == xjirwm.pdciqk(66) || text.Last<char>() == xjirwm.pdciqk(20) || text.Last<char>() == xjirwm.pdciqk(67))
			{
				text = text.Remove(text.Count<char>() - 1).ToString();
			}
			else if (text.First<char>() == xjirwm.pdciqk(67))
			{
				text = text.Remove(0, 1).ToString();
			}
			return text;
		}

		/// <summary>
		/// Assigns words to table cells by their center point and appends one TableInfo per table
		/// in grid.tbaaxx to tables, which is also returned. Each word is matched to the first cell
		/// that contains its center; if no word lands in any cell, nothing is added.
		/// </summary>
		private List<TableInfo> hhphxy(List<xjirvp> words, xjirby grid, List<TableInfo> tables, int pageIndex)
		{
			List<Rectangle> list = new List<Rectangle>();
			List<xjircb> list2 = new List<xjircb>();
			foreach (xjirvp word in words)
			{
				if (grid.tbaaxx != null)
				{
					Point2f center = word.vtgoyw.Center;
					List<Rectangle> list3 = grid.tbaaxx.abxsld.SelectMany((xjirbw x) => x.ffqvmz).Where((Rectangle x) => x.Contains(center)).ToList<Rectangle>();
					if (list3.Count<Rectangle>() > 0)
					{
						list.Add(list3.First<Rectangle>());
					}
				}
			}
			if (list.Count<Rectangle>() > 0)
			{
				list = list.Distinct<Rectangle>().ToList<Rectangle>();
				foreach (Rectangle cell in list)
				{
					List<string> list4 = words.Where((xjirvp x) => cell.Contains(x.vtgoyw.Center)).OrderBy((xjirvp x) => x.vtgoyw.Center.X).ThenBy((xjirvp x) => x.vtgoyw.Center.Y).Select((xjirvp x) => x.vtgoyx).ToList<string>();
					// Assigned words are removed from the caller's list, so a word whose center
					// lies in two cells is placed only in the first cell processed.
					words.RemoveAll((xjirvp x) => cell.Contains(x.vtgoyw.Center));
					string text = "";
					foreach (string str in list4)
					{
						// Each text is followed by the separator, so any non-empty cell text ends
						// with it.
						text = text + str + xjirwl.pdciqh(6303);
					}
					xjircb item = new xjircb(cell, text);
					list2.Add(item);
				}
				// Cells that received no words are added with empty text, so they still reach
				// their table.
				List<Rectangle> list5 = grid.tbaaxx.abxsld.SelectMany((xjirbw x) => x.ffqvmz).Except(list2.Select((xjircb x) => x.xbuhxm)).ToList<Rectangle>();
				foreach (Rectangle box in list5)
				{
					xjircb item2 = new xjircb(box, "");
					list2.Add(item2);
				}
				foreach (xjirbw table in grid.tbaaxx)
				{
					Rectangle bounds = table.ffqvmy;
					// Intersect keeps only the table's rectangles that have an entry in list2 and
					// drops duplicates; each cell's bounds are then converted by hhphwp.
					IEnumerable<Rectangle> enumerable = table.ffqvmx.Intersect(list2.Select((xjircb x) => x.xbuhxm));
					List<CellInfo> list6 = new List<CellInfo>();
					foreach (Rectangle cellRect in enumerable)
					{
						string cellText = list2.Where((xjircb x) => x.xbuhxm == cellRect).First<xjircb>().xbuhxn;
						CellInfo cellInfo = new CellInfo(hhphwp(cellRect), cellText);
						list6.Add(cellInfo);
					}
					TableInfo item4 = new TableInfo(list6, bounds, pageIndex);
					tables.Add(item4);
				}
			}
			return tables;
		}

		/// <summary>
		/// Reads tfoldy[0] from the fixed start offset to its end and stops at the first doubled
		/// marker character; a single marker is replaced by a fixed string.
		/// </summary>
		private static string hhphxz(ref xjirbu.dtbskg record)
		{
			string text = "";
			for (int i = xjirwm.pdciqk(15); i <= record.tfoldy[0].Length - 1; i++)
			{
				if (record.tfoldy[0][i] == xjirwm.pdciqk(68) && record.tfoldy[0][i + 1] == xjirwm.pdciqk(68))
				{
					break;
				}
				if (record.tfoldy[0][i] == xjirwm.pdciqk(68))
				{
					text += xjirwl.pdciqh(6212);
				}
				else
				{
					text += record.tfoldy[0][i].ToString();
				}
			}
			return text;
		}

		private static string hhphya(ref xjirbu.dtbskg record)
		{
			string text = "";
			// Starts past hhphxz's start offset plus the length of tfoldz and a further fixed gap,
			// then scans the same way as hhphxz.
			int num = xjirwm.pdciqk(15) + record.tfoldz.Length + xjirwm.pdciqk(4);
			for (int i = num; i <= record.tfoldy[0].Length - 1; i++)
			{
				if (record.tfoldy[0][i] == xjirwm.pdciqk(68) && record.tfoldy[0][i + 1] == xjirwm.pdciqk(68))
				{
					break;
				}
				if (record.tfoldy[0][i] == xjirwm.pdciqk(68))
				{
					text += xjirwl.pdciqh(6226);
				}
				else
				{
					text += record.tfoldy[0][i].ToString();
				}
			}
			return text;
		}

		/// <summary>
		/// Copies tfoldy[1] from its start until the first marker character or the fixed length
		/// cap, whichever comes first.
		/// </summary>
		private static string hhphyb(ref xjirbu.dtbskg record)
		{
			string text = "";
			for (int i = 0; i < xjirwm.pdciqk(69); i++)
			{
				if (record.tfoldy[1][i] == xjirwm.pdciqk(68))
				{
					break;
				}
				text += record.tfoldy[1][i].ToString();
			}
			return text;
		}

		/// <summary>
		/// A fixed slice of tfoldy[0] that ends right where hhphxz starts reading; the string must
		/// reach that offset or indexing throws.
		/// </summary>
		private static string hhphyc(ref xjirbu.dtbskg record)
		{
			string text = "";
			for (int i = xjirwm.pdciqk(4); i < xjirwm.pdciqk(15); i++)
			{
				text += record.tfoldy[0][i].ToString();
			}
			return text;
		}

		/// <summary>
		/// Reads a fixed-width field right after the first occurrence of tfolea in tfoldy[1] and
		/// replaces either of two characters with a fixed string. If tfolea is absent, IndexOf
		/// returns -1 and the read starts at tfolea.Length - 1.
		/// </summary>
		private static string hhphyd(ref xjirbu.dtbskg record)
		{
			string text = "";
			int num2 = record.tfoldy[1].IndexOf(record.tfolea) + record.tfolea.Length;
			for (int i = num2; i < num2 + xjirwm.pdciqk(9); i++)
			{
				if (record.tfoldy[1][i] == xjirwm.pdciqk(60) || record.tfoldy[1][i] == xjirwm.pdciqk(70))
				{
					text += xjirwl.pdciqh(6228);
				}
				else
				{
					text += record.tfoldy[1][i].ToString();
				}
			}
			return text;
		}

		/// <summary>
		/// Works like hhphyd, but is anchored on tfoleb and skips a further fixed gap after it.
		/// </summary>
		private static string hhphye(ref xjirbu.dtbskg record)
		{
			string text = "";
			int num = record.tfoldy[1].IndexOf(record.tfoleb) + record.tfoleb.Length + xjirwm.pdciqk(4);
			for (int i = num; i < num + xjirwm.pdciqk(9); i++)
			{
				if (record.tfoldy[1][i] == xjirwm.pdciqk(60) || record.tfoldy[1][i] == xjirwm.pdciqk(70))
				{
					text += xjirwl.pdciqh(6230);
				}
				else
				{
					text += record.tfoldy[1][i].ToString();
				}
			}
			return text;
		}

		private partial class dtbskc
		{
			private Dictionary<string, string> mupory;

			private Dictionary<string, string> muporz;

			private Dictionary<string, string> muposa;
		}
	}
}
