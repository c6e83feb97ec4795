/*
 * Turns detected rectangles into table and region results. ekexyl matches recognised text regions
 * to the cells of each table, consuming the shared parallel lists of regions, texts and scores, so
 * whatever is left becomes outline-free regions. ekexym groups rectangles by containment, and
 * ekexyn thins each group by dropping members nested in larger ones. ekexyp turns each group into
 * output boxes: it passes single members through, merges small groups into the bounding box from
 * ekexyo, and splits larger ones line by line before a final adjustment and de-duplication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;

#pragma warning disable 1591

namespace Iron.Ocr.Extensions
{
	internal partial class oxyikb
	{
		/// <summary>
		/// A score at or above a threshold carries a table tag in its integer part, and its
		/// fraction is the confidence. The three input lists are parallel and are shrunk in place,
		/// so the caller's lists end up holding only the regions that no table claimed.
		/// </summary>
		private void ekexyl(List<oxyikc> tables
		, List<Rectangle> regions
		, List<string> texts
		, List<float> scores
		, out List<IronOcr.Extension.AdvancedScan.TableInfo> tableInfos
		, out List<IronOcr.Extension.AdvancedScan.NoOutlineRegion> noOutlineRegions)
		{
			var
			cells = new List<IronOcr.Extension.AdvancedScan.CellInfo>();

			var
			averages = new List<float>();

			var
			foundTables = new List<IronOcr.Extension.AdvancedScan.TableInfo>();

			var
			looseRegions = new List<IronOcr.Extension.AdvancedScan.NoOutlineRegion>();

			foreach (var
			table in tables)
			{
				foreach (var
				cellRect in table.gpiytb)
				{
					var cellBounds = cellRect;
					// Cells are matched to regions by exact rectangle equality, so a region that
					// differs in any coordinate stays unclaimed and falls through to the
					// outline-free results.
					var
					matches = regions.Where(m => m == cellBounds).ToList();

					if (matches != null)
					{
						var
						total = oxyjch.gvdrlm(4);

						string
						text = "";

						var
						count = oxyjch.gvdrlk(0);

						foreach (var
						match in matches)
						{
							// IndexOf finds the first equal rectangle, and each claimed entry is
							// removed below, so repeated equal regions are reached one after
							// another.
							var
							index = regions.IndexOf(match);

							var
							score = scores[index];

							if (score >= oxyjch.gvdrlm(6))
							{
								// The table number is the floor of the score plus the offset from
								// gvdrlk. A region tagged for a different table is skipped and
								// left in the lists for that table.
								var
								tableNumber = (int)Math.Floor(score) + oxyjch.gvdrlk(1);

								if (table.gpiyte != tableNumber)
								{
									continue;
								}
								else
								{
									// Stripping the table number leaves only the fractional
									// confidence. Only tagged regions raise the divisor used for
									// the cell's average.
									score = score - tableNumber;
									count = count + oxyjch.gvdrlk(1);
								}
							}
							total = total + score;
							text = text + texts[index];
							if (match != matches.Last())
							{
								// The separator goes between joined texts but not after the last
								// one.
								text = text + oxyjcg.gvdrlh(7482);
							}

							// All three lists are trimmed at the same index, which keeps them
							// aligned for later IndexOf lookups and for the leftover loop below.
							regions.RemoveAt(index);
							texts.RemoveAt(index);
							scores.RemoveAt(index);
						}
						var
						cell = new IronOcr.Extension.AdvancedScan.CellInfo(cellBounds, text);
						cells.Add(cell);
						averages.Add(total / count);
					}
				}

				// Cells are ordered by Top and then Left, and grouping by Top keeps each row
				// together, so the table reads row by row, left to right.
				var
				sortedCells = cells
				.OrderBy(d => d.Top)
				.ThenBy(d => d.Left)
				.GroupBy(d => d.Top)
				.OrderBy(g => g.Key)
				.SelectMany(d => d)
				.ToList();
				// A copy is passed because cells is cleared and reused for the next table.
				var
				tableInfo = new IronOcr.Extension.AdvancedScan.TableInfo(new List<IronOcr.Extension.AdvancedScan.CellInfo>(sortedCells), table.gpiytc, table.gpiyte);
				foundTables.Add(tableInfo);
				cells.Clear();
			}

			// Entries still in the lists were claimed by no cell, and their table tag is read the
			// same way as above.
			for (var
			i = oxyjch.gvdrlk(0); i < regions.Count; i = i + oxyjch.gvdrlk(1))
			{
				var
				region = new IronOcr.Extension.AdvancedScan.NoOutlineRegion(regions[i], texts[i], (int)Math.Floor(scores[i]) + oxyjch.gvdrlk(1));
				looseRegions.Add(region);
			}
			tableInfos = foundTables;
			noOutlineRegions = looseRegions;
			return;
		}
		/// <summary>
		/// Each rectangle, in input order, acts as a container and collects every remaining
		/// rectangle that lies fully inside it and has a strictly smaller area. Collected
		/// rectangles leave the remaining list, so each joins at most one group. An empty input
		/// throws when the last element is read.
		/// </summary>
		private static List<List<Rectangle>> ekexym(List<Rectangle> rectangles)
		{
			var
			groups = new List<List<Rectangle>>();

			var
			remaining = new List<Rectangle>(rectangles);

			var
			last = remaining[remaining.Count() - oxyjch.gvdrlk(1)];

			foreach (var
			container in rectangles)
			{
				// Earlier groups may have removed the last rectangle, so take the current one.
				last = remaining.LastOrDefault();
				var
				contained = new List<Rectangle>();

				foreach (var
				candidate in remaining.ToList())
				{
					var
					outer = container;
					var
					inner = candidate;
					var
					outerArea = outer.Width * outer.Height;
					var
					innerArea = inner.Width * inner.Height;
					var
					isLarger = outerArea > innerArea;
					// Shared edges still count as inside: a container running from left 0 to right
					// 100 contains a candidate from 10 to 100.
					var
					contains = !(outer.Left > inner.Left || outer.Top > inner.Top || outer.Right < inner.Right || outer.Bottom < inner.Bottom);
					if (isLarger && contains)
					{
						contained.Add(inner);
						remaining.Remove(inner);
						// A group is closed only once the scan reaches the last remaining rectangle,
						// and the container is then taken out of later matching.
						if (inner == last && contained.Count() > oxyjch.gvdrlk(0))
						{
							groups.Add(contained);
							remaining.Remove(outer);
						}
					}
					else
					{
						// When the last remaining rectangle is reached and it is not contained,
						// the group gathered so far is closed and this container's scan stops.
						if (contained.Count() > oxyjch.gvdrlk(0) && inner == last)
						{
							groups.Add(contained);
							remaining.Remove(outer);
							break;
						}
					}
				}
			}
			var
			reducedGroups = new List<List<Rectangle>>();

			foreach (var
			group in groups)
			{
				var
				reduced = ekexyn(group);

				reducedGroups.Add(reduced);
			}
			return reducedGroups;
		}

		/// <summary>
		/// A rectangle is dropped when ekexyz with a strictly larger member returns it unchanged.
		/// Each outer rectangle comes from the original list, so a member already dropped can still
		/// cause smaller ones to be dropped.
		/// </summary>
		private static List<Rectangle> ekexyn(List<Rectangle> rectangles)
		{
			var
			remaining = new List<Rectangle>(rectangles);

			foreach (var
			rect in rectangles)
			{
				var
				current = rect;
				var
				others = remaining.ToList().Where(d => d != current);

				foreach (var
				other in others)
				{
					var
					outer = current;
					var
					inner = other;
					var
					overlap = ekexyz(outer, inner);
					var
					outerArea = outer.Width * outer.Height;
					var
					innerArea = inner.Width * inner.Height;
					if (overlap == inner && outerArea > innerArea)
					{
						remaining.Remove(inner);
					}
				}
			}
			return remaining;
		}

		/// <summary>
		/// Takes the smallest left and top and the largest right and bottom. For example, lefts 10
		/// and 50, tops 20 and 5, rights 40 and 60 and bottoms 60 and 15 give a box at (10, 5) with
		/// width 50 and height 55. An empty list throws at First.
		/// </summary>
		private static Rectangle ekexyo(List<Rectangle> rectangles)
		{
			var
			left = rectangles.OrderBy(d => d.Left).First().Left;

			var
			top = rectangles.OrderBy(d => d.Top).First().Top;

			var
			right = rectangles.OrderBy(d => d.Right).Last().Right;

			var
			bottom = rectangles.OrderBy(d => d.Bottom).Last().Bottom;

			var
			width = right - left;

			var
			height = bottom - top;

			var
			bounds = new Rectangle(left, top, width, height, (MeasurementUnits)oxyjch.gvdrlk(0));

			return bounds;
		}

		/// <summary>
		/// Groups that reach the line-by-line split lose their rectangles as these are emitted, so
		/// the caller's lists change.
		/// </summary>
		private static List<Rectangle> ekexyp(List<List<Rectangle>> groups, int imageWidth, int imageHeight)
		{
			double
			imageArea = imageWidth * imageHeight;

			var
			result = new List<Rectangle>();

			foreach (var
			group in groups)
			{
				var
				bounds = ekexyo(group);

				double
				boundsArea = bounds.Width * bounds.Height;

				var
				areaRatio = boundsArea / imageArea;

				// A single member passes through unchanged.
				if (group.Count() == oxyjch.gvdrlk(1))
				{
					result.Add(group.First());
				}
				else
				{
					// Small groups covering little of the image become one box. For example, a 100
					// by 50 bounding box on a 1000 by 1000 image gives an areaRatio of 0.005.
					if (group.Count() <= oxyjch.gvdrlk(9) && areaRatio < oxyjch.gvdrln(22))
					{
						var
						merged = new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height, (MeasurementUnits)oxyjch.gvdrlk(0));

						result.Add(merged);
					}
					else
					{
						// Larger groups are walked in the lines that ekexyq returns. bounds is
						// recomputed from group as it shrinks.
						var
						lines = ekexyq(group);

						foreach (var
						line in lines)
						{
							var
							isAligned = ekexys(line, group, bounds.Height);
							var
							pending = new List<Rectangle>();
							var
							collected = new List<List<Rectangle>>();

							bounds = ekexyo(group);

							var
							firstColumn = new List<Rectangle>();
							foreach (var
							item in line)
							{
								var
								current = item;
								var
								width = current.Width;
								var
								height = current.Height;
								var
								heightRatio = (double)height / bounds.Height;

								// An item narrower than the group's bounds by more than a margin
								// is handled through its neighbouring columns, while other items
								// go to the else branch further down.
								if (width < bounds.Width && bounds.Width - width > oxyjch.gvdrln(4) && group.Count() > oxyjch.gvdrlk(0))
								{
									var
									spanX = oxyjch.gvdrln(1);
									var
									spanY = oxyjch.gvdrln(1);

									var
									ratioX = oxyjch.gvdrln(1);
									var
									ratioY = oxyjch.gvdrln(1);

									bounds = ekexyo(group);

									isAligned = ekexys(line, group, bounds.Height);

									// The neighbours are members above the item whose Distance to
									// it exceeds their Distance to a same-size box placed at the
									// item's Left and their own Bottom.
									var
									neighbours = group.Where(a => a.Top < current.Top && a.Distance(current) > a.Distance(new Rectangle(current.Left, a.Bottom, a.Width, a.Height))).ToList();

									// With exactly one neighbour above, the matching members below
									// are added too. If that gives several, they merge into one
									// box and the loop moves to the next item.
									if (neighbours.Count() == oxyjch.gvdrlk(1))
									{
										neighbours.AddRange(group.Where(a => a.Top > current.Top && a.Distance(current) > a.Distance(new Rectangle(current.Left, current.Bottom, a.Width, a.Height))).ToList());

										if (neighbours.Count() > oxyjch.gvdrlk(1))
										{
											pending.AddRange(neighbours);

											var
											box = ekexyo(pending);

											result.Add(box);
											foreach (var
											neighbour in neighbours)
											{
												group.Remove(neighbour);
											}

											pending.Clear();
											continue;
										}
										else
										{
											collected.Add(neighbours);
											pending.AddRange(neighbours);

											// ekexyv measures the collected columns, and dividing
											// by the bounds turns the result into ratios. ratioY
											// picks the branch below.
											var
											spans = ekexyv(collected);

											spanX = spans.Item1;
											spanY = spans.Item2;
											ratioX = spanX / bounds.Width;
											ratioY = spanY / bounds.Height;
										}
									}
									else
									{
										if (neighbours.Count() > oxyjch.gvdrlk(1))
										{
											collected.Add(neighbours);
											pending.AddRange(neighbours);

											var
											spans = ekexyv(collected);

											spanX = spans.Item1;
											spanY = spans.Item2;

											ratioX = spanX / bounds.Width;
											ratioY = spanY / bounds.Height;
										}

									}

									// For an aligned line, the first item's column is the
									// reference, and once every item has a column, ekexyt splits
									// the pending rectangles against it.
									if (isAligned)
									{
										if (current == line.First())
										{
											firstColumn = collected.First();
										}

										if (collected.Count() == line.Count())
										{
											var
											splitRects = ekexyt(pending, firstColumn);

											result.AddRange(splitRects);

											foreach (var
											column in collected)
											{
												foreach (var
												rect in column)
												{
													group.Remove(rect);
												}
											}

											firstColumn.Clear();
											pending.Clear();
										}
									}

									else
									{
										// Columns covering a large share of the height with few
										// neighbours merge into one box. The exception is the item
										// at a fixed offset from the end of a longer line, where
										// the pending rectangles wait.
										if (ratioY >= oxyjch.gvdrln(23) && neighbours.Count() <= oxyjch.gvdrlk(9))
										{
											foreach (var
											column in collected)
											{
												pending.AddRange(column);
												foreach (var
												rect in column)
												{
													group.Remove(rect);
												}
											}

											if (line.Count() <= oxyjch.gvdrlk(1) || current != line[line.Count() - oxyjch.gvdrlk(4)])
											{
												var
												box = ekexyo(pending);

												result.Add(box);

												pending.Clear();
												collected.Clear();
											}
										}
										else
										{
											// A mid-height span with many pending rectangles is
											// split by the first column when every item has a
											// column. When only one column was collected, that
											// column's rectangles are emitted separately.
											if (ratioY > oxyjch.gvdrln(24) && pending.Count() > oxyjch.gvdrlk(9))
											{
												if (collected.Count() == line.Count())
												{
													if (line.Count() != oxyjch.gvdrlk(1))
													{
														firstColumn = collected.First();

														var
														splitRects = ekexyt(pending, firstColumn);

														result.AddRange(splitRects);

														foreach (var
														column in collected)
														{
															foreach (var
															rect in column)
															{
																group.Remove(rect);
															}
														}

														firstColumn.Clear();
														pending.Clear();
														splitRects.Clear();
													}
												}

												else
												{
													if (collected.Count() == oxyjch.gvdrlk(1))
													{
														var
														onlyColumn = collected.First();

														result.AddRange(onlyColumn);

														foreach (var
														rect in onlyColumn)
														{
															group.Remove(rect);
														}

														pending.Clear();
														collected.Clear();
													}
												}
											}

											else
											{
												// Otherwise, any pending rectangles merge into one
												// box at the end of the line.
												if (current == line.Last() && pending.Count() > oxyjch.gvdrlk(0))
												{
													var
													box = ekexyo(pending);

													result.Add(box);

													foreach (var
													rect in pending)
													{
														group.Remove(rect);
													}

													pending.Clear();
													collected.Clear();
												}
											}
										}
									}
								}
								else
								{
									// Tall items relative to the group are emitted as they are.
									// Shorter ones accumulate and merge into one box at the end of
									// the line.
									if (heightRatio > oxyjch.gvdrln(22))
									{
										result.Add(current);
										group.Remove(current);
									}
									else
									{
										pending.Add(current);
										group.Remove(current);
										if (current == line.Last())
										{
											group.Remove(current);

											if (pending.Count() > oxyjch.gvdrlk(0))
											{
												var
												box = ekexyo(pending);

												result.Add(box);

											}
										}
									}

									if (current == line.Last() && pending.Count() > oxyjch.gvdrlk(0))
									{
										var
										lastBox = ekexyo(pending);
										result.Add(lastBox);
										pending.Clear();
									}
								}
							}

							// After the last line, whatever is left in the group merges into one
							// box, so no member is missing from the output.
							if (line == lines.Last() && group.Count() > oxyjch.gvdrlk(0))
							{
								pending.Clear();
								pending.AddRange(group);
								group.Clear();

								var
								restBox = ekexyo(pending);

								result.Add(restBox);

								pending.Clear();
								collected.Clear();
							}
						}
					}
				}
			}

			// ekexyw gets the image size along with the boxes. Distinct then removes boxes that
			// compare equal, such as one bounding box produced by more than one branch.
			var
			adjusted = ekexyw(result, imageWidth, imageHeight);

			var
			distinct = adjusted.Distinct().ToList();

			return distinct;
		}
	}
}
