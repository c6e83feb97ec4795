/*
 * Turns clusters of text boxes into column or block rectangles for one image. diyfuh walks each
 * cluster: some pass through as their first box or as one bounding rectangle, and larger or
 * wider-spread ones are split by diyfui into columns of similar width whose boxes are merged by
 * rows using diyfuk, diyful and other class helpers. Each cluster list is mutable state shared
 * across the nested loops: emitted boxes are removed from it, and whatever remains after the last
 * column becomes one final block. All collected rectangles then go through diyfuo with the image
 * size and are de-duplicated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;
using Rectangle = EvtaLiaware.Drawing.Rectangle;
using static Iron.Ocr.Extensions.vjruap;

namespace Iron.Ocr.Extensions
{
	internal partial class vjrtgm
	{
		private static List<Rectangle> diyfuh(List<List<Rectangle>> groups, int imageWidth, int imageHeight)
		{
			// The product is taken in int and then widened; num2 is the cluster's share of the
			// page, e.g. a 200x100 bound on a 1000x800 image gives 20000 / 800000 = 0.025.
			double imageArea = imageWidth * imageHeight;
			List<Rectangle> result = new List<Rectangle>();
			foreach (List<Rectangle> item in groups)
			{
				Rectangle bounds = vjrtgm.diyfug(item);
				double num = ((double)bounds.Width * (double)bounds.Height);
				double num2 = num / (double)imageArea;
				if (item.Count() == xybvfi(1))
				{
					result.Add(item.First());
				}
				else if (item.Count() <= xybvfi(8) && num2 < xybvfl(16))
				{
					Rectangle item2 = new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
					result.Add(item2);
				}
				else
				{
					// Clusters that reach here are split into width-similar columns, and each
					// column's boxes are matched against the still-unconsumed boxes of the
					// cluster.
					List<List<Rectangle>> list = vjrtgm.diyfui(item);
					foreach (List<Rectangle> item3 in list)
					{
						if (item.Count() == xybvfi(0))
						{
							continue;
						}
						bool flag = vjrtgm.diyfuk(item3, item, (double)bounds.Height);
						List<Rectangle> list2 = new List<Rectangle>();
						List<List<Rectangle>> list3 = new List<List<Rectangle>>();
						// Recomputed because earlier columns may already have removed boxes from
						// item, which shrinks its bounding rectangle.
						bounds = vjrtgm.diyfug(item);
						List<Rectangle> firstGroup = new List<Rectangle>();
						foreach (Rectangle box in item3)
						{
							double num3 = box.Width;
							double num4 = box.Height;
							double num5 = num4 / (double)bounds.Height;
							// A box counts as narrow when it is narrower than the cluster bound by
							// more than the xybvfl(8) margin; narrow boxes are merged with row
							// partners, while wide ones go to the else branch below.
							if (num3 < (double)bounds.Width && ((double)bounds.Width - num3 > xybvfl(8) && item.Count() > xybvfi(0)))
							{
								double num6 = xybvfl(1);
								double num7 = xybvfl(1);
								double num8 = xybvfl(1);
								double num9 = xybvfl(1);
								bounds = vjrtgm.diyfug(item);
								flag = vjrtgm.diyfuk(item3, item, (double)bounds.Height);
								// Row partners are the cluster boxes whose left edge equals this
								// box's left edge exactly; no tolerance is applied.
								List<Rectangle> list4 = item.Where(r => r.Left == box.Left).ToList();
								if (list4.Count() == xybvfi(1))
								{
									// When only the left match was found, boxes sharing the right
									// edge are added instead; if that yields more than the
									// threshold, they are merged at once and removed so later
									// boxes cannot reuse them.
									list4.AddRange(item.Where(r => r.Right == box.Right && r != box).ToList());
									if (list4.Count > xybvfi(1))
									{
										list2.AddRange(list4);
										Rectangle item4 = vjrtgm.diyfug(list2);
										result.Add(item4);
										foreach (Rectangle item5 in list4)
										{
											item.Remove(item5);
										}
										list2.Clear();
										continue;
									}
									list3.Add(list4);
									list2.AddRange(list4);
									// Only the second value, normalised by the bound height into
									// num9, is read later; num8 is computed but not consulted.
									ValueTuple<double, double> tuple = vjrtgm.diyfun(list3);
									num6 = tuple.Item1;
									num7 = tuple.Item2;
									num8 = num6 / (double)bounds.Width;
									num9 = num7 / (double)bounds.Height;
								}
								else if (list4.Count() > xybvfi(1))
								{
									list3.Add(list4);
									list2.AddRange(list4);
									ValueTuple<double, double> tuple2 = vjrtgm.diyfun(list3);
									num6 = tuple2.Item1;
									num7 = tuple2.Item2;
									num8 = num6 / (double)bounds.Width;
									num9 = num7 / (double)bounds.Height;
								}
								// flag comes from diyfuk and means the boxes left of this column
								// span about the cluster's height, so the column is merged per row
								// against the first row group once every box has a row.
								if (flag)
								{
									if (box == item3.First() && list3.Count() > xybvfi(0))
									{
										firstGroup = list3.First();
									}
									if (list3.Count() == item3.Count())
									{
										List<Rectangle> item6 = vjrtgm.diyful(list2, firstGroup);
										result.AddRange(item6);
										foreach (List<Rectangle> item7 in list3)
										{
											foreach (Rectangle item8 in item7)
											{
												item.Remove(item8);
											}
										}
										firstGroup.Clear();
										list2.Clear();
									}
								}
								else
								{
									// Rows that are tall enough relative to the cluster and small
									// in count are folded into list2 and emitted as one bounding
									// rectangle.
									if (num9 >= xybvfl(30) && list4.Count() <= xybvfi(8))
									{
										foreach (List<Rectangle> item9 in list3)
										{
											list2.AddRange(item9);
											foreach (Rectangle item10 in item9)
											{
												item.Remove(item10);
											}
										}
										if (item3.Count() > xybvfi(1))
										{
											if (box == item3[item3.Count() - xybvfi(4)])
											{
												continue;
											}
										}
										Rectangle item11 = vjrtgm.diyfug(list2);
										result.Add(item11);
										list2.Clear();
										list3.Clear();
									}
									else if (num9 > xybvfl(31) && list2.Count() > xybvfi(8))
									{
										// Row-wise merging happens only once every box in the
										// column has contributed a row group; a single-box column
										// is skipped instead.
										if (list3.Count() == item3.Count())
										{
											if (item3.Count() != xybvfi(1))
											{
												firstGroup = list3.First();
												List<Rectangle> item12 = vjrtgm.diyful(list2, firstGroup);
												result.AddRange(item12);
												foreach (List<Rectangle> item13 in list3)
												{
													foreach (Rectangle item14 in item13)
													{
														item.Remove(item14);
													}
												}
												firstGroup.Clear();
												list2.Clear();
												item12.Clear();
											}
											else
											{
												continue;
											}
										}
										else if (list3.Count() == xybvfi(1))
										{
											List<Rectangle> list5 = list3.First();
											result.AddRange(list5);
											foreach (Rectangle item15 in list5)
											{
												item.Remove(item15);
											}
											list2.Clear();
											list3.Clear();
										}
									}
									else if (box == item3.Last() && list2.Count() > xybvfi(0))
									{
										Rectangle item16 = vjrtgm.diyfug(list2);
										result.Add(item16);
										foreach (Rectangle item17 in list2)
										{
											item.Remove(item17);
										}
										list2.Clear();
										list3.Clear();
									}
								}
							}
							else
							{
								// Wide boxes that are tall relative to the cluster are emitted on
								// their own; shorter ones are gathered in list2 and merged when
								// the column's last box is reached.
								if (num5 > xybvfl(16))
								{
									result.Add(box);
									item.Remove(box);
								}
								else
								{
									list2.Add(box);
									item.Remove(box);
									if (box == item3.Last())
									{
										item.Remove(box);
										if (list2.Count() > xybvfi(0))
										{
											Rectangle item18 = vjrtgm.diyfug(list2);
											result.Add(item18);
										}
									}
								}
								// The branch above can also emit list2 on the last box, so the
								// same rectangle may be added twice; the Distinct call at the end
								// collapses such equal entries.
								if (box == item3.Last() && list2.Count() > xybvfi(0))
								{
									Rectangle item19 = vjrtgm.diyfug(list2);
									result.Add(item19);
									list2.Clear();
								}
							}
						}
						// After the last column, boxes no branch consumed are merged into one
						// remaining block, so no box of the cluster is dropped.
						if (item3 == list.Last() && item.Count() > xybvfi(0))
						{
							list2.Clear();
							list2.AddRange(item);
							item.Clear();
							Rectangle item20 = vjrtgm.diyfug(list2);
							result.Add(item20);
							list2.Clear();
							list3.Clear();
						}
					}
				}
			}
			return vjrtgm.diyfuo(result, imageWidth, imageHeight).Distinct().ToList();
		}
		/// <summary>
		/// Groups boxes into runs of similar width, seeding from each box right of the leftmost one
		/// and ending a run when the last box of the working list is reached; consumed boxes leave
		/// list2 so each lands in at most one run.
		/// </summary>
		private static List<List<Rectangle>> diyfui(List<Rectangle> rectangles)
		{
			List<List<Rectangle>> result = new List<List<Rectangle>>();
			if (rectangles.Count() > xybvfi(1))
			{
				List<Rectangle> list = vjrtgm.diyfuj(rectangles);
				List<Rectangle> list2 = new List<Rectangle>(list);
				if (list2.Count() == xybvfi(0))
				{
					return result;
				}
				Rectangle rectangle = list2[list2.Count() - xybvfi(1)];
				foreach (Rectangle item in list)
				{
					List<Rectangle> list3 = new List<Rectangle>();
					List<Rectangle> list4 = new List<Rectangle>();
					// Iterates over a snapshot because boxes are removed from list2 inside the
					// loop.
					foreach (Rectangle item2 in list2.ToList())
					{
						Rectangle rectangle2 = item;
						Rectangle rectangle3 = item2;
						int num = rectangle2.Width - rectangle3.Width;
						// Widths of 120 and 130 differ by 10; that gap is checked against the
						// xybvfi(14) tolerance.
						bool flag = Math.Abs(num) < xybvfi(14);
						if (flag)
						{
							// A lone dissimilar box held in list4 between similar ones is pulled
							// into the run instead of splitting it.
							if (list4.Count() == xybvfi(1))
							{
								list3.Add(list4.First());
								list2.Remove(list4.First());
								list4.Clear();
							}
							list3.Add(rectangle3);
							list2.Remove(rectangle3);
							if (rectangle3 == rectangle && rectangles.Count() > xybvfi(0))
							{
								result.Add(list3);
								list2.Remove(rectangle2);
							}
						}
						else
						{
							if (list3.Count() > xybvfi(1))
							{
								list4.Add(rectangle3);
							}
							if (list3.Count() > xybvfi(0) && rectangle3 == rectangle)
							{
								result.Add(list3);
								list2.Remove(rectangle2);
								break;
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Finds the smallest left edge among boxes at or beyond the xybvfi(5) offset and keeps
		/// only boxes strictly right of it, so that leftmost box, any sharing its left edge, and
		/// boxes before the offset are all dropped.
		/// </summary>
		private static List<Rectangle> diyfuj(List<Rectangle> rectangles)
		{
			int firstLeft = rectangles.Where(r => r.Left >= xybvfi(5)).OrderBy(r => r.Left).FirstOrDefault().X;
			List<Rectangle> list = rectangles.Where(r => r.Left > firstLeft).ToList();
			return list;
		}
		/// <summary>
		/// Compares the vertical span of the group's boxes left of the column's narrowest-right box
		/// against expectedHeight. One or no such box always yields false.
		/// </summary>
		private static bool diyfuk(List<Rectangle> column, List<Rectangle> group, double expectedHeight)
		{
			Rectangle rectangle = column.OrderBy(r => r.Right).First();
			List<Rectangle> list = group.Where(r => r.Left < rectangle.Left).ToList();
			if (list.Count <= xybvfi(1))
			{
				return false;
			}
			int top = list.OrderBy(r => r.Top).First().Top;
			int bottom = list.OrderBy(r => r.Bottom).Last().Bottom;
			double num = bottom - top;
			// With expectedHeight 100 and a measured span of 95, the gap of 5 is compared against
			// the xybvfl(32) tolerance.
			return Math.Abs(expectedHeight - num) < xybvfl(32);
		}
		/// <summary>
		/// Builds one merged rectangle per box of firstColumn from all rectangles sharing that
		/// box's right edge, merged by diyfup; matched boxes are removed from the caller's list, so
		/// a later first-column box with the same right edge finds nothing.
		/// </summary>
		private static List<Rectangle> diyful(List<Rectangle> rectangles, List<Rectangle> firstColumn)
		{
			List<Rectangle> list = new List<Rectangle>();
			List<Rectangle> list2 = vjrtgm.diyfum(firstColumn);
			List<Rectangle> all = vjrtgm.diyfum(rectangles);
			foreach (Rectangle item in firstColumn)
			{
				List<Rectangle> list3 = rectangles.Where(RightSideBound => RightSideBound.Right == item.Right).ToList();
				if (list3.Count() > xybvfi(0))
				{
					Rectangle item2 = vjrtgm.diyfup(list3);
					foreach (Rectangle item3 in list3)
					{
						rectangles.Remove(item3);
					}
					list.Add(item2);
				}
			}
			return list;
		}
	}
}
