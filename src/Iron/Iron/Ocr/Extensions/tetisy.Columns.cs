/*
 * Turns groups of rectangles on an image into a list of output rectangles, merging or splitting
 * each group by its size and column layout. gsuwwi drives the work: a lone rectangle passes
 * through, a small group covering little of the image becomes one rectangle, and any other group
 * is split by gsuwwj into columns of similar width. Members of those columns are emitted singly,
 * merged with gsuwwh, or merged through gsuwwm. gsuwwl tests whether a group spans a given height,
 * and gsuwwn lines rectangles up to a shared top edge. In the column path, rectangles are removed
 * from the caller's group lists as they are emitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;
namespace Iron.Ocr.Extensions
{
	internal partial class tetisy
	{
		private static List<EvtaLiaware.Drawing.Rectangle> gsuwwi(List<List<EvtaLiaware.Drawing.Rectangle>> groups, int imageWidth, int imageHeight)
		{
			// Denominator for each group's coverage ratio; a zero width or height makes every
			// ratio infinite or NaN, so the small-group branch below is never taken.
			double imageArea = imageWidth * imageHeight;
			List<EvtaLiaware.Drawing.Rectangle> result = new List<EvtaLiaware.Drawing.Rectangle>();
			foreach (var group in groups)
			{
				EvtaLiaware.Drawing.Rectangle bounds = gsuwwh(group);
				double boundsArea = bounds.Width * bounds.Height;
				double areaRatio = boundsArea / imageArea;
				// A group of ahrtge(1) rectangles is emitted unchanged.
				if (group.Count() == tetjmj.ahrtge(1))
				{
					result.Add(group.First());
				}
				else if (group.Count() <= tetjmj.ahrtge(8) && areaRatio < tetjmj.ahrtgh(16))
				{
					// A group with at most ahrtge(8) rectangles that covers less than the
					// ahrtgh(16) share of the image becomes a new rectangle with the bounds'
					// position and size.
					EvtaLiaware.Drawing.Rectangle boundsCopy = new EvtaLiaware.Drawing.Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height, (EvtaLiaware.Drawing.MeasurementUnits)tetjmj.ahrtge(0));
					result.Add(boundsCopy);
				}
				else
				{
					// gsuwwj yields no columns for groups of at most ahrtge(1) rectangles, and
					// then this group adds nothing to result.
					List<List<EvtaLiaware.Drawing.Rectangle>> columns = gsuwwj(group);
					foreach (var column in columns)
					{
						// Earlier columns remove what they emit from group, so once it is empty
						// the remaining columns are skipped.
						if (group.Count() != 0)
						{
							bool spansFullHeight = gsuwwl(column, group, bounds.Height);
							// pending and pendingGroups accumulate across one column's rectangles
							// and start empty for the next column.
							List<EvtaLiaware.Drawing.Rectangle> pending = new List<EvtaLiaware.Drawing.Rectangle>();
							List<List<EvtaLiaware.Drawing.Rectangle>> pendingGroups = new List<List<EvtaLiaware.Drawing.Rectangle>>();
							// Recomputed because previous columns may have removed rectangles from
							// group.
							bounds = gsuwwh(group);
							List<EvtaLiaware.Drawing.Rectangle> firstGroup = new List<EvtaLiaware.Drawing.Rectangle>();
							foreach (EvtaLiaware.Drawing.Rectangle rect in column)
							{
								double rectWidth = rect.Width;
								double rectHeight = rect.Height;
								double heightRatio = rectHeight / bounds.Height;
								EvtaLiaware.Drawing.Rectangle current = rect;
								bool isTall;
								// A rectangle narrower than the bounds by more than the ahrtgh(8)
								// tolerance is combined with the group's other rectangles;
								// otherwise the else branch decides by its height alone.
								if (rectWidth < bounds.Width && bounds.Width - rectWidth > tetjmj.ahrtgh(8) && group.Count > tetjmj.ahrtge(0))
								{
									// Defaults kept when others is empty, so the ratio tests below
									// then compare ahrtgh(1).
									double spanWidth = tetjmj.ahrtgh(1);
									double spanHeight = tetjmj.ahrtgh(1);
									double widthRatio = tetjmj.ahrtgh(1);
									double pendingHeightRatio = tetjmj.ahrtgh(1);
									// Refreshed for each rectangle since the group shrinks inside
									// this loop.
									bounds = gsuwwh(group);
									spansFullHeight = gsuwwl(column, group, bounds.Height);
									List<EvtaLiaware.Drawing.Rectangle> others = group.Where(r => r != current).ToList();
									// With exactly ahrtge(1) other rectangle, others is extended
									// by the same selection again; if it then exceeds ahrtge(1)
									// entries, they are merged, removed from group, and the loop
									// moves to the column's next rectangle.
									if (others.Count == tetjmj.ahrtge(1))
									{
										others.AddRange(group.Where(r => r != current).ToList());
										if (others.Count > tetjmj.ahrtge(1))
										{
											pending.AddRange(others);
											EvtaLiaware.Drawing.Rectangle merged = gsuwwh(pending);
											result.Add(merged);
											foreach (var other in others)
											{
												group.Remove(other);
											}
											pending.Clear();
											continue;
										}
										pendingGroups.Add(others);
										pending.AddRange(others);
										(spanWidth, spanHeight) = gsuwwo(pendingGroups);
										// The span gsuwwo reports for the pending groups, as
										// fractions of the current bounds; these ratios choose
										// among the branches below.
										widthRatio = spanWidth / bounds.Width;
										pendingHeightRatio = spanHeight / bounds.Height;
									}
									else if (others.Count() > tetjmj.ahrtge(1))
									{
										pendingGroups.Add(others);
										pending.AddRange(others);
										(spanWidth, spanHeight) = gsuwwo(pendingGroups);
										widthRatio = spanWidth / bounds.Width;
										pendingHeightRatio = spanHeight / bounds.Height;
									}
									// When the group spans its full height, merging waits until
									// every rectangle of the column has contributed a pending
									// group; the first rectangle's group serves as the reference
									// for gsuwwm.
									if (spansFullHeight)
									{
										if (current == column.First())
										{
											firstGroup = pendingGroups.First();
										}
										if (pendingGroups.Count() == column.Count())
										{
											List<EvtaLiaware.Drawing.Rectangle> mergedColumns = gsuwwm(pending, firstGroup);
											result.AddRange(mergedColumns);
											foreach (List<EvtaLiaware.Drawing.Rectangle> pendingGroup in pendingGroups)
											{
												foreach (EvtaLiaware.Drawing.Rectangle item in pendingGroup)
												{
													group.Remove(item);
												}
											}
											firstGroup.Clear();
											pending.Clear();
										}
									}
									else if (pendingHeightRatio >= tetjmj.ahrtgh(30) && others.Count() <= tetjmj.ahrtge(8))
									{
										// The pending groups are taken out of group; they are
										// merged into one rectangle when the column has at most
										// ahrtge(1) rectangles or current is not the one ahrtge(4)
										// places from its end.
										foreach (var pendingGroup in pendingGroups)
										{
											pending.AddRange(pendingGroup);
											foreach (EvtaLiaware.Drawing.Rectangle item in pendingGroup)
											{
												group.Remove(item);
											}
										}
										if (column.Count() <= tetjmj.ahrtge(1) || current != column[column.Count() - tetjmj.ahrtge(4)])
										{
											EvtaLiaware.Drawing.Rectangle merged = gsuwwh(pending);
											result.Add(merged);
											pending.Clear();
											pendingGroups.Clear();
										}
									}
									else if (pendingHeightRatio > tetjmj.ahrtgh(31) && pending.Count() > tetjmj.ahrtge(8))
									{
										// A full set of pending groups, one per column rectangle,
										// goes through gsuwwm with the first group as reference; a
										// single pending group is instead emitted rectangle by
										// rectangle.
										if (pendingGroups.Count() == column.Count())
										{
											if (column.Count() != tetjmj.ahrtge(1))
											{
												firstGroup = pendingGroups.First();
												List<EvtaLiaware.Drawing.Rectangle> mergedColumns = gsuwwm(pending, firstGroup);
												result.AddRange(mergedColumns);
												foreach (var pendingGroup in pendingGroups)
												{
													foreach (EvtaLiaware.Drawing.Rectangle item in pendingGroup)
													{
														group.Remove(item);
													}
												}
												firstGroup.Clear();
												pending.Clear();
												mergedColumns.Clear();
											}
										}
										else if (pendingGroups.Count == tetjmj.ahrtge(1))
										{
											List<EvtaLiaware.Drawing.Rectangle> onlyGroup = pendingGroups.First();
											result.AddRange(onlyGroup);
											foreach (EvtaLiaware.Drawing.Rectangle item in onlyGroup)
											{
												group.Remove(item);
											}
											pending.Clear();
											pendingGroups.Clear();
										}
									}
									else if (current == column.Last() && pending.Count() > tetjmj.ahrtge(0))
									{
										// Reaching the column's last rectangle with anything still
										// pending flushes it as one merged rectangle.
										EvtaLiaware.Drawing.Rectangle merged = gsuwwh(pending);
										result.Add(merged);
										foreach (EvtaLiaware.Drawing.Rectangle item in pending)
										{
											group.Remove(item);
										}
										pending.Clear();
										pendingGroups.Clear();
									}
								}
								else
								{
									// A rectangle as wide as the group is emitted alone when its
									// height exceeds the ahrtgh(16) share of the bounds; shorter
									// ones are collected in pending.
									isTall = heightRatio > tetjmj.ahrtgh(16);
									if (isTall)
									{
										result.Add(current);
										group.Remove(current);
									}
									else
									{
										pending.Add(current);
										group.Remove(current);
										if (current == column.Last())
										{
											group.Remove(current);
											if (pending.Count() > tetjmj.ahrtge(0))
											{
												EvtaLiaware.Drawing.Rectangle merged = gsuwwh(pending);
												result.Add(merged);
											}
										}
									}
									// Flushes pending at the column's end whichever branch the
									// last rectangle took, so the same merged rectangle can be
									// added twice.
									if (current == column.Last() && pending.Count() > tetjmj.ahrtge(0))
									{
										EvtaLiaware.Drawing.Rectangle merged = gsuwwh(pending);
										result.Add(merged);
										pending.Clear();
									}
								}
							}
							// After the last column, whatever the columns did not consume is
							// merged into one rectangle.
							if (column == columns.Last() && group.Count() > tetjmj.ahrtge(0))
							{
								pending.Clear();
								pending.AddRange(group);
								group.Clear();
								EvtaLiaware.Drawing.Rectangle rest = gsuwwh(pending);
								result.Add(rest);
								pending.Clear();
								pendingGroups.Clear();
							}
						}
					}
				}
			}
			// The collected rectangles go through gsuwwp with the image size, and Distinct drops
			// repeats as judged by the rectangle type's equality.
			return gsuwwp(result, imageWidth, imageHeight).Distinct().ToList();
		}
		/// <summary>
		/// Groups rectangles by width: each rectangle in turn is the reference, and remaining
		/// rectangles whose width differs from it by less than ahrtge(14) move from remaining into
		/// its column. A column is stored only when the scan reaches the list's last rectangle. A
		/// lone dissimilar rectangle met after the column has more than ahrtge(1) members is held
		/// and placed ahead of the next similar one.
		/// </summary>
		private static List<List<EvtaLiaware.Drawing.Rectangle>> gsuwwj(List<EvtaLiaware.Drawing.Rectangle> rects)
		{
			List<List<EvtaLiaware.Drawing.Rectangle>> columns = new List<List<EvtaLiaware.Drawing.Rectangle>>();
			if (rects.Count() > tetjmj.ahrtge(1))
			{
				List<EvtaLiaware.Drawing.Rectangle> filtered = gsuwwk(rects);
				List<EvtaLiaware.Drawing.Rectangle> remaining = new List<EvtaLiaware.Drawing.Rectangle>(filtered);
				EvtaLiaware.Drawing.Rectangle last = remaining[remaining.Count() - tetjmj.ahrtge(1)];
				foreach (EvtaLiaware.Drawing.Rectangle reference in filtered)
				{
					List<EvtaLiaware.Drawing.Rectangle> column = new List<EvtaLiaware.Drawing.Rectangle>();
					List<EvtaLiaware.Drawing.Rectangle> held = new List<EvtaLiaware.Drawing.Rectangle>();
					// Scans a snapshot because matched rectangles are removed from remaining
					// during the scan.
					foreach (EvtaLiaware.Drawing.Rectangle candidate in remaining.ToList())
					{
						bool similarWidth = Math.Abs(reference.Width - candidate.Width) < tetjmj.ahrtge(14);
						if (similarWidth)
						{
							if (held.Count() == tetjmj.ahrtge(1))
							{
								column.Add(held.First());
								remaining.Remove(held.First());
								held.Clear();
							}
							column.Add(candidate);
							remaining.Remove(candidate);
							if (candidate == last && rects.Count() > tetjmj.ahrtge(0))
							{
								columns.Add(column);
								remaining.Remove(reference);
							}
						}
						else
						{
							if (column.Count() > tetjmj.ahrtge(1))
							{
								held.Add(candidate);
							}
							if (column.Count() > tetjmj.ahrtge(0) && candidate == last)
							{
								columns.Add(column);
								remaining.Remove(reference);
								break;
							}
						}
					}
				}
			}
			return columns;
		}
		/// <summary>
		/// Returns the non-null rectangles in their original order as a new list; with no non-null
		/// entry, narrowest is null and reading its X throws.
		/// </summary>
		private static List<EvtaLiaware.Drawing.Rectangle> gsuwwk(List<EvtaLiaware.Drawing.Rectangle> rects)
		{
			EvtaLiaware.Drawing.Rectangle narrowest = rects.Where(r => r != null).OrderBy(r => r.Width).FirstOrDefault();
			int narrowestX = narrowest.X;
			List<EvtaLiaware.Drawing.Rectangle> filtered = rects.Where(r => r != null).ToList();
			return filtered;
		}
		/// <summary>
		/// Takes top from the shortest non-null group rectangle and bottom from the tallest, and
		/// returns true when bottom minus top is within ahrtgh(32) of height. Example: height 500,
		/// top 10, bottom 505 gives span 495, a difference of 5. With exactly ahrtge(1) non-null
		/// rectangle it returns whether ahrtge(0) is nonzero. An empty column or candidate list
		/// throws at First.
		/// </summary>
		private static bool gsuwwl(List<EvtaLiaware.Drawing.Rectangle> column, List<EvtaLiaware.Drawing.Rectangle> group, double height)
		{
			EvtaLiaware.Drawing.Rectangle shortest = column.OrderBy(r => r.Height).First();
			List<EvtaLiaware.Drawing.Rectangle> candidates = group.Where(r => r != null).ToList();
			if (candidates.Count == tetjmj.ahrtge(1))
			{
				return tetjmj.ahrtge(0) != 0;
			}
			int top = candidates.OrderBy(r => r.Height).First().Top;
			int bottom = candidates.OrderBy(r => r.Height).Last().Bottom;
			int span = bottom - top;
			return Math.Abs(height - span) < tetjmj.ahrtgh(32);
		}
		/// <summary>
		/// On the first anchor every non-null pending entry matches, is removed from pending and
		/// folded by gsuwwq into one rectangle, so later anchors find nothing and the result holds
		/// at most one rectangle.
		/// </summary>
		private static List<EvtaLiaware.Drawing.Rectangle> gsuwwm(List<EvtaLiaware.Drawing.Rectangle> pending, List<EvtaLiaware.Drawing.Rectangle> reference)
		{
			List<EvtaLiaware.Drawing.Rectangle> result = new List<EvtaLiaware.Drawing.Rectangle>();
			List<EvtaLiaware.Drawing.Rectangle> alignedReference = gsuwwn(reference);
			List<EvtaLiaware.Drawing.Rectangle> alignedPending = gsuwwn(pending);
			foreach (EvtaLiaware.Drawing.Rectangle anchor in reference)
			{
				List<EvtaLiaware.Drawing.Rectangle> matches = pending.Where(r => r != null).ToList();
				if (matches.Count() > tetjmj.ahrtge(0))
				{
					EvtaLiaware.Drawing.Rectangle merged = gsuwwq(matches);
					foreach (var match in matches)
					{
						pending.Remove(match);
					}
					result.Add(merged);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns the rectangles ordered by Left then Top. If the first in that order has both the
		/// smallest Left and smallest Top, they are returned as is; otherwise each non-null
		/// rectangle is replaced by one whose top moves to the smallest Top while its height grows
		/// by the same amount, keeping its bottom. Example: minTop 10, Y 30, height 50 gives offset
		/// 20, so Y 10, height 70.
		/// </summary>
		private static List<EvtaLiaware.Drawing.Rectangle> gsuwwn(List<EvtaLiaware.Drawing.Rectangle> rects)
		{
			int minLeft = rects.OrderBy(r => r.Left).First().Left;
			int minTop = rects.OrderBy(r => r.Top).First().Top;
			List<EvtaLiaware.Drawing.Rectangle> sorted = rects.OrderBy(r => r.Left).ThenBy(r => r.Top).ToList();
			int firstLeft = sorted.First().Left;
			int firstTop = sorted.First().Top;
			if (firstLeft == minLeft && firstTop == minTop)
			{
				return sorted;
			}
			EvtaLiaware.Drawing.Rectangle first = rects.OrderBy(r => r.Left).ThenBy(r => r.Top).First();
			List<EvtaLiaware.Drawing.Rectangle> toAlign = rects.Where(r => r != null).ToList();
			foreach (EvtaLiaware.Drawing.Rectangle rect in toAlign)
			{
				EvtaLiaware.Drawing.Rectangle original = rect;
				int offset = rect.Y - minTop;
				EvtaLiaware.Drawing.Rectangle aligned = new EvtaLiaware.Drawing.Rectangle(rect.X, minTop, rect.Width, rect.Height + offset, (EvtaLiaware.Drawing.MeasurementUnits)tetjmj.ahrtge(0));
				// Appended replacements land at the tail, so the list is sorted again before
				// returning.
				sorted.Add(aligned); sorted.Remove(original);
			}
			return sorted.OrderBy(r => r.Left).ThenBy(r => r.Top).ToList();
		}
	}
}
