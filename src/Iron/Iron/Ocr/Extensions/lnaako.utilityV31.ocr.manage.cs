/*
 * Turns groups of page rectangles into a list of merged output regions. MergeRectangleGroups
 * handles each group in one of three ways: a group of one passes through, a group that passes a
 * member-count and page-area check becomes the single rectangle vbkfxd builds from it, and any
 * other group is split by GroupByWidth into columns of similar width and consumed item by item.
 * Members are removed from the group as they are emitted, so the shrinking group is shared state
 * across every column pass. After the last column, any members still in the group are merged into
 * one rectangle. The collected list then goes through vbkfxl and duplicate removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;

#nullable disable
namespace Iron.Ocr.Extensions;

internal partial class lnaako
{
  private static List<Rectangle> MergeRectangleGroups(
    List<List<Rectangle>> groups,
    int pageWidth,
    int pageHeight)
  {
    // The page size is converted to double, so a zero page area makes areaRatio infinite or NaN
    // instead of throwing.
    double pageArea = pageWidth * pageHeight;
    List<Rectangle> result = new List<Rectangle>();
    foreach (List<Rectangle> group in groups)
    {
      // bounds is the rectangle vbkfxd derives from the whole group; its area, divided by the page
      // area, decides whether the group is emitted as a single rectangle.
      Rectangle bounds = vbkfxd(group);
      double boundsArea = bounds.Width * bounds.Height;
      double areaRatio = boundsArea / pageArea;
      if (group.Count<Rectangle>() == lnabdo.iciglu(1))
        result.Add(group.First<Rectangle>());
      else if ((group.Count<Rectangle>() > lnabdo.iciglu(8) ? lnabdo.iciglu(0) : (areaRatio < lnabdo.iciglx(15) ? 1 : 0)) != 0)
      {
        // The emitted rectangle copies the left, top, width and height of bounds.
        Rectangle rectangle = new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height, (MeasurementUnits) lnabdo.iciglu(0));
        result.Add(rectangle);
      }
      else
      {
        // Columns are width-similar subsets of the group; the group list itself is what each
        // column pass removes members from.
        List<List<Rectangle>> columns = GroupByWidth(group);
        foreach (List<Rectangle> column in columns)
        {
          if (group.Count<Rectangle>() != lnabdo.iciglu(0))
          {
            // This is computed once per column and recomputed for each narrow item, because
            // earlier merges shrink the group.
            bool spansGroup = SpansGroupHeight(column, group, bounds.Height);
            List<Rectangle> pending = new List<Rectangle>();
            List<List<Rectangle>> matchedSets = new List<List<Rectangle>>();
            // Recomputed because the previous column may already have removed members from the
            // group.
            bounds = vbkfxd(group);
            List<Rectangle> referenceSet = new List<Rectangle>();
            foreach (Rectangle item in column)
            {
              // match carries the current item so that the predicates cdcrsb and cdcrsc can
              // compare group members against it.
              lnaako.xmcsgg match = new lnaako.xmcsgg();
              match.ynrgwx = item;
              double width = match.ynrgwx.Width;
              double height = match.ynrgwx.Height;
              // For example, an item 30 high in bounds 300 high gives 0.1, which the direct branch
              // compares with lnabdo.iciglx(15).
              double heightRatio = height / bounds.Height;
              // Items narrower than bounds by more than the lnabdo.iciglx(8) margin, while the
              // group still has members, go through matching against the group; all others take
              // the direct branch below.
              if ((!(width < bounds.Width && bounds.Width - width > lnabdo.iciglx(8)) ? lnabdo.iciglu(0) : (group.Count > lnabdo.iciglu(0) ? 1 : 0)) != 0)
              {
                double heightShare = lnabdo.iciglx(1);
                bounds = vbkfxd(group);
                spansGroup = SpansGroupHeight(column, group, bounds.Height);
                // These are the group members that cdcrsb accepts for this item.
                List<Rectangle> matched = group.Where<Rectangle>(match.cdcrsb).ToList<Rectangle>();
                // When cdcrsb finds exactly one member, cdcrsc can add more; a set that grows past
                // one is merged and removed at once, and the loop moves to the next item.
                if (matched.Count<Rectangle>() == lnabdo.iciglu(1))
                {
                  matched.AddRange(group.Where<Rectangle>(match.cdcrsc).ToList<Rectangle>());
                  if (matched.Count > lnabdo.iciglu(1))
                  {
                    pending.AddRange(matched);
                    Rectangle merged = vbkfxd(pending);
                    result.Add(merged);
                    foreach (Rectangle rectangle in matched)
                      group.Remove(rectangle);
                    pending.Clear();
                    continue;
                  }
                  matchedSets.Add(matched);
                  pending.AddRange(matched);
                  // heightShare is the second value vbkfxk returns for all sets so far, divided by
                  // the group height, and it decides between the branches below.
                  var (_, setHeight) = vbkfxk(matchedSets);
                  heightShare = setHeight / bounds.Height;
                }
                else if (matched.Count<Rectangle>() > lnabdo.iciglu(1))
                {
                  matchedSets.Add(matched);
                  pending.AddRange(matched);
                  var (_, setHeight) = vbkfxk(matchedSets);
                  heightShare = setHeight / bounds.Height;
                }
                // When the column spans the group height, sets are collected until there is one
                // per column item; pending is then merged against the set found for the first
                // item.
                if (spansGroup)
                {
                  if (ReferenceEquals(match.ynrgwx, column.First<Rectangle>()))
                    referenceSet = matchedSets.First<List<Rectangle>>();
                  if (matchedSets.Count<List<Rectangle>>() == column.Count<Rectangle>())
                  {
                    List<Rectangle> mergedRows = MergeMatching(pending, referenceSet);
                    result.AddRange(mergedRows);
                    foreach (List<Rectangle> set in matchedSets)
                    {
                      foreach (Rectangle rectangle in set)
                        group.Remove(rectangle);
                    }
                    referenceSet.Clear();
                    pending.Clear();
                  }
                }
                else
                {
                  // This branch needs heightShare to reach lnabdo.iciglx(29) and the matched set
                  // to fail the lnabdo.iciglu(8) count test; it flushes every collected set as one
                  // rectangle.
                  if ((!(heightShare >= lnabdo.iciglx(29)) ? lnabdo.iciglu(0) : ((matched.Count<Rectangle>() > lnabdo.iciglu(8) ? 1 : 0) == lnabdo.iciglu(0) ? 1 : 0)) != 0)
                  {
                    foreach (List<Rectangle> set in matchedSets)
                    {
                      pending.AddRange(set);
                      foreach (Rectangle rectangle in set)
                        group.Remove(rectangle);
                    }
                    if (column.Count > lnabdo.iciglu(1))
                    {
                      // For this item the removed sets stay in pending without being merged, so
                      // they carry on into later items.
                      if (ReferenceEquals(match.ynrgwx, column[column.Count - lnabdo.iciglu(4)]))
                        continue;
                    }
                    Rectangle merged = vbkfxd(pending);
                    result.Add(merged);
                    pending.Clear();
                    matchedSets.Clear();
                  }
                  else if ((!(heightShare > lnabdo.iciglx(30)) ? lnabdo.iciglu(0) : (pending.Count<Rectangle>() > lnabdo.iciglu(8) ? 1 : 0)) != 0)
                  {
                    // Once each column item has a set, a column of more than one item is merged
                    // row by row against its first set; a single-item column is left for later.
                    if (matchedSets.Count<List<Rectangle>>() == column.Count<Rectangle>())
                    {
                      if ((column.Count == lnabdo.iciglu(1) ? 1 : 0) == lnabdo.iciglu(0))
                      {
                        referenceSet = matchedSets.First<List<Rectangle>>();
                        List<Rectangle> mergedRows = MergeMatching(pending, referenceSet);
                        result.AddRange(mergedRows);
                        foreach (List<Rectangle> set in matchedSets)
                        {
                          foreach (Rectangle rectangle in set)
                            group.Remove(rectangle);
                        }
                        referenceSet.Clear();
                        pending.Clear();
                        mergedRows.Clear();
                      }
                      else
                        continue;
                    }
                    else if (matchedSets.Count<List<Rectangle>>() == lnabdo.iciglu(1))
                    {
                      // A lone matched set is emitted as its separate rectangles, not merged.
                      List<Rectangle> firstSet = matchedSets.First<List<Rectangle>>();
                      result.AddRange(firstSet);
                      foreach (Rectangle rectangle in firstSet)
                        group.Remove(rectangle);
                      pending.Clear();
                      matchedSets.Clear();
                    }
                  }
                  else if (ReferenceEquals(match.ynrgwx, column.Last<Rectangle>()) && pending.Count<Rectangle>() > lnabdo.iciglu(0))
                  {
                    // At the column's last item, whatever is still pending is merged so that it is
                    // not lost.
                    Rectangle merged = vbkfxd(pending);
                    result.Add(merged);
                    foreach (Rectangle rectangle in pending)
                      group.Remove(rectangle);
                    pending.Clear();
                    matchedSets.Clear();
                  }
                }
              }
              else
              {
                // Items taller than this share of the group are emitted unchanged; shorter ones
                // collect in pending until the column ends.
                if (heightRatio > lnabdo.iciglx(15))
                {
                  result.Add(match.ynrgwx);
                  group.Remove(match.ynrgwx);
                }
                else
                {
                  pending.Add(match.ynrgwx);
                  group.Remove(match.ynrgwx);
                  if (ReferenceEquals(match.ynrgwx, column.Last<Rectangle>()))
                  {
                    group.Remove(match.ynrgwx);
                    if (pending.Count<Rectangle>() > lnabdo.iciglu(0))
                    {
                      Rectangle merged = vbkfxd(pending);
                      result.Add(merged);
                    }
                  }
                }
                if ((!ReferenceEquals(match.ynrgwx, column.Last<Rectangle>()) ? lnabdo.iciglu(0) : (pending.Count<Rectangle>() > lnabdo.iciglu(0) ? 1 : 0)) != 0)
                {
                  Rectangle merged = vbkfxd(pending);
                  result.Add(merged);
                  pending.Clear();
                }
              }
            }
            // After the last column, members that no branch claimed are merged into one final
            // rectangle and the group is emptied.
            if ((column != columns.Last<List<Rectangle>>() ? lnabdo.iciglu(0) : (group.Count<Rectangle>() > lnabdo.iciglu(0) ? 1 : 0)) != 0)
            {
              pending.Clear();
              pending.AddRange(group);
              group.Clear();
              Rectangle merged = vbkfxd(pending);
              result.Add(merged);
              pending.Clear();
              matchedSets.Clear();
            }
          }
        }
      }
    }
    // Distinct relies on Rectangle equality to drop repeats, such as the same merge added by two
    // branches.
    return vbkfxl(result, pageWidth, pageHeight).Distinct<Rectangle>().ToList<Rectangle>();
  }

  /// <summary>
  /// Splits rectangles into lists whose widths differ from a reference by less than
  /// lnabdo.iciglu(14); rectangles are removed from remaining as they are placed, so later
  /// references only see what is left.
  /// </summary>
  private static List<List<Rectangle>> GroupByWidth(List<Rectangle> rectangles)
  {
    List<List<Rectangle>> groups = new List<List<Rectangle>>();
    // Below the count threshold no grouping happens and an empty list comes back.
    if (rectangles.Count<Rectangle>() > lnabdo.iciglu(1))
    {
      List<Rectangle> candidates = FilterRectangles(rectangles);
      List<Rectangle> remaining = new List<Rectangle>(candidates);
      // The last filtered rectangle marks where a running group is closed and added.
      Rectangle lastRectangle = remaining[remaining.Count<Rectangle>() - lnabdo.iciglu(1)];
      foreach (Rectangle reference in candidates)
      {
        List<Rectangle> current = new List<Rectangle>();
        List<Rectangle> skipped = new List<Rectangle>();
        // A snapshot is iterated because remaining is modified inside the loop.
        foreach (Rectangle rectangle in remaining.ToList<Rectangle>())
        {
          int widthDifference = reference.Width - rectangle.Width;
          if (Math.Abs(widthDifference) < lnabdo.iciglu(14))
          {
            // A single non-matching rectangle lying between two matches is pulled into the current
            // list rather than starting a new one.
            if (skipped.Count<Rectangle>() == lnabdo.iciglu(1))
            {
              current.Add(skipped.First<Rectangle>());
              remaining.Remove(skipped.First<Rectangle>());
              skipped.Clear();
            }
            current.Add(rectangle);
            remaining.Remove(rectangle);
            if ((!ReferenceEquals(rectangle, lastRectangle) ? lnabdo.iciglu(0) : (rectangles.Count<Rectangle>() > lnabdo.iciglu(0) ? 1 : 0)) != 0)
            {
              groups.Add(current);
              remaining.Remove(reference);
            }
          }
          else
          {
            if (current.Count<Rectangle>() > lnabdo.iciglu(1))
              skipped.Add(rectangle);
            // A non-matching last rectangle still closes a non-empty current list and ends the
            // scan for this reference.
            if ((current.Count<Rectangle>() <= lnabdo.iciglu(0) ? lnabdo.iciglu(0) : (ReferenceEquals(rectangle, lastRectangle) ? 1 : 0)) != 0)
            {
              groups.Add(current);
              remaining.Remove(reference);
              break;
            }
          }
        }
      }
    }
    return groups;
  }

  /// <summary>
  /// Takes the X of the first rectangle that ijaipn accepts, ordered by ijaipo; huooul then filters
  /// the input against that stored value.
  /// </summary>
  private static List<Rectangle> FilterRectangles(List<Rectangle> rectangles)
  {
    lnaako.xmcsgh filter = new lnaako.xmcsgh();
    filter.vqdruk = rectangles.Where<Rectangle>(av.hjn.ijaipn).OrderBy<Rectangle, int>(av.hjn.ijaipo).FirstOrDefault<Rectangle>().X;
    List<Rectangle> filtered = rectangles.Where<Rectangle>(filter.huooul).ToList<Rectangle>();
    return filtered;
  }

  /// <summary>
  /// Orders the column by ijaipq, gathers the group members that fagljk accepts for its first item,
  /// and compares their vertical extent with the group height.
  /// </summary>
  private static bool SpansGroupHeight(
    List<Rectangle> column,
    List<Rectangle> group,
    double groupHeight)
  {
    lnaako.xmcsgi filter = new lnaako.xmcsgi();
    filter.baqoxc = column.OrderBy<Rectangle, int>(av.hjn.ijaipq).First<Rectangle>();
    List<Rectangle> matching = group.Where<Rectangle>(filter.fagljk).ToList<Rectangle>();
    // A single matching member returns at once, with no height measured.
    if (matching.Count == lnabdo.iciglu(1))
      return lnabdo.iciglu(0) != 0;
    int top = matching.OrderBy<Rectangle, int>(av.hjn.ijaipr).First<Rectangle>().Top;
    int bottom = matching.OrderBy<Rectangle, int>(av.hjn.ijaips).Last<Rectangle>().Bottom;
    // For example, a top of 100 and a bottom of 400 give 300, which must lie within
    // lnabdo.iciglx(31) of groupHeight.
    double height = bottom - top;
    return Math.Abs(groupHeight - height) < lnabdo.iciglx(31);
  }

  /// <summary>
  /// For each reference, the rectangles iiwyuk accepts are combined by vbkfxm and removed from the
  /// input, so no rectangle is combined twice; references that match nothing add nothing, and the
  /// caller's list is mutated.
  /// </summary>
  private static List<Rectangle> MergeMatching(
    List<Rectangle> rectangles,
    List<Rectangle> references)
  {
    List<Rectangle> merged = new List<Rectangle>();
    foreach (Rectangle reference in references)
    {
      lnaako.xmcsgj filter = new lnaako.xmcsgj();
      filter.camxfx = reference;
      List<Rectangle> matching = rectangles.Where<Rectangle>(filter.iiwyuk).ToList<Rectangle>();
      if (matching.Count > lnabdo.iciglu(0))
      {
        Rectangle combined = vbkfxm(matching);
        foreach (Rectangle rectangle in matching)
          rectangles.Remove(rectangle);
        merged.Add(combined);
      }
    }
    return merged;
  }

  /// <summary>
  /// If the first rectangle in the sorted order already has both the smallest left and the smallest
  /// top, the sorted list is returned as is; otherwise the rectangles keobcs selects are stretched
  /// upward to the smallest top.
  /// </summary>
  private static List<Rectangle> SortAndAlignTop(List<Rectangle> rectangles)
  {
    int minLeft = rectangles.OrderBy<Rectangle, int>(av.hjn.ijaipt).First<Rectangle>().Left;
    int minTop = rectangles.OrderBy<Rectangle, int>(av.hjn.ijaipu).First<Rectangle>().Top;
    List<Rectangle> sorted = rectangles.OrderBy<Rectangle, int>(av.hjn.ijaipv).ThenBy<Rectangle, int>(av.hjn.ijaipw).ToList<Rectangle>();
    int firstLeft = sorted.First<Rectangle>().Left;
    int firstTop = sorted.First<Rectangle>().Top;
    if ((firstLeft != minLeft ? lnabdo.iciglu(0) : (firstTop == minTop ? 1 : 0)) != 0)
      return sorted;
    lnaako.xmcsgk filter = new lnaako.xmcsgk();
    filter.wtemtu = rectangles.OrderBy<Rectangle, int>(av.hjn.ijaipx).ThenBy<Rectangle, int>(av.hjn.ijaipy).First<Rectangle>();
    List<Rectangle> toAlign = rectangles.Where<Rectangle>(filter.keobcs).ToList<Rectangle>();
    foreach (Rectangle rectangle in toAlign)
    {
      int offset = rectangle.Y - minTop;
      // Top moves to minTop and height grows by the same offset, so the bottom stays put: Y 120,
      // height 40 and minTop 100 give Y 100, height 60, bottom still 160.
      Rectangle aligned = new Rectangle(rectangle.X, minTop, rectangle.Width, rectangle.Height + offset, (MeasurementUnits) lnabdo.iciglu(0));
      sorted.Add(aligned);
      sorted.Remove(rectangle);
    }
    // Sorted again because the stretched rectangles were appended at the end.
    return sorted.OrderBy<Rectangle, int>(av.hjn.ijaipz).ThenBy<Rectangle, int>(av.hjn.ijaiqa).ToList<Rectangle>();
  }
}
