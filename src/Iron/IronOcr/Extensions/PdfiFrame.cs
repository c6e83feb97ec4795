/*
 * Flattens a tree of dictionaries, rooted at the entry stored under sgokgv in hagqgw.mmequz, into
 * the list hagqgx. A stack of accumulated values for the keys in mmequg is carried down the
 * recursion, and each leaf receives the values it lacks. When hagqgx is null, pages are tracked
 * instead by hagqgy, a map from zero-based positions to object numbers, with hagqgz as the count.
 * FindPageNode reaches one leaf by walking the per-node counts without building the list.
 * KeepPages rebuilds the root's kids from a filtered page list, and ReleasePage and
 * ClearCurrentPage act on the position held in hagqgu.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal partial class PdfiFrame : iodgsl
    {
        /// <summary>
        /// Represents PageStack: Array and set of operations for the PDF page tree associated with PdfiFrame
        /// </summary>
        public partial class PageStack
        {
            /// <summary>
            /// Holds the object numbers of the interior nodes on the current recursion path. It is
            /// non-null only while BuildPageList runs.
            /// </summary>
            private HashSet<int> pagePath;

            /// <summary>
            /// Walks the tree depth-first. A node whose dictionary has no array under sgokuz is
            /// treated as a leaf. hagqgv must hold an entry when a leaf is reached, which is the
            /// case whenever the leaf sits below at least one interior node.
            /// </summary>
            private void CollectPages(iodgre node)
            {
                iodgok dictionary = (iodgok)PdfiFrame.nidlcz(node);
                iodgnr kids = dictionary.rrvgvf(iodgph.sgokuz);
                if (kids == null)
                {
                    dictionary.rrvgvv(iodgph.sgolff, iodgph.sgokgu);
                    // Keys already present in the leaf win, and only missing keys are copied from
                    // the top of the stack.
                    iodgok inherited = (iodgok)hagqgv[hagqgv.Count - 1];
                    foreach (iodgph key in inherited.eswafc)
                    {
                        if (dictionary.rrvgve(key) == null)
                        {
                            dictionary.rrvgvv(key, inherited.rrvgve(key));
                        }
                    }
                    if (dictionary.rrvgve(iodgph.sgokwi) == null)
                    {
                        // Entries 0 and 1 stay zero, and entries 2 and 3 come from iodggn.wwjlkp.
                        float[] box = new float[4];
                        box[2] = iodggn.wwjlkp.wfwdtt;
                        box[3] = iodggn.wwjlkp.wfwdtu;
                        dictionary.rrvgvv(iodgph.sgokwi, new iodgnr(box));
                    }
                    hagqgx.Add(node);
                    return;
                }

                dictionary.rrvgvv(iodgph.sgolff, iodgph.sgokgv);
                // The push happens before recursing so that children see this node's values, and
                // the pop after the loop restores the parent's set.
                PushInherited(dictionary);
                pagePath.Add(node.xhbphd);
                for (int index = 0; index < kids.kghcbj; index++)
                {
                    iodgpm kid = kids[index];
                    // Once a kid fails fjqwmy, that kid and every one after it are removed by
                    // repeatedly removing at the same index while later elements shift down. For
                    // example, with 5 kids and a failure at index 2, three removals leave 2 kids.
                    if (!kid.fjqwmy())
                    {
                        while (index < kids.kghcbj)
                        {
                            kids.mbmhdw(index);
                        }
                        break;
                    }
                    // Skipping a kid that is already on the path stops a cycle from recursing
                    // forever.
                    if (pagePath.Contains(((iodgre)kid).xhbphd))
                    {
                        continue;
                    }
                    CollectPages((iodgre)kid);
                }
                // Only the path is tracked, not every node seen, so a node reachable from two
                // branches is collected in both.
                pagePath.Remove(node.xhbphd);
                PopInherited();
            }

            private void PopInherited()
            {
                hagqgv.RemoveAt(hagqgv.Count - 1);
            }

            /// <summary>
            /// Each level gets its own dictionary, seeded via rrvgvt from the current top, so a pop
            /// restores the parent's values exactly. This node's values for the mmequg keys are
            /// laid over the seed, so nearer ancestors override farther ones.
            /// </summary>
            private void PushInherited(iodgok node)
            {
                iodgok inherited = new iodgok();
                if (hagqgv.Count != 0)
                {
                    inherited.rrvgvt((iodgok)hagqgv[hagqgv.Count - 1]);
                }
                for (int key = 0; key < PdfiFrame.mmequg.Length; key++)
                {
                    iodgpm value = node.rrvgve(PdfiFrame.mmequg[key]);
                    if (value != null)
                    {
                        inherited.rrvgvv(PdfiFrame.mmequg[key], value);
                    }
                }
                hagqgv.Add(inherited);
            }

            /// <summary>
            /// index is zero-based and must be below the total leaf count. Whole subtrees are
            /// skipped using each kid's count under sgoknw. For example, with kid counts 3 and 2
            /// and index 4, the first kid covers 0..2 and first becomes 3; the second covers 3..4,
            /// so the walk descends into it.
            /// </summary>
            protected internal iodgre FindPageNode(int index)
            {
                iodgok inherited = new iodgok();
                iodgok node = hagqgw.mmequs;
                int first = 0;
                HashSet<int> visited = new HashSet<int>();
                while (true)
                {
                    for (int key = 0; key < PdfiFrame.mmequg.Length; key++)
                    {
                        iodgpm value = node.rrvgve(PdfiFrame.mmequg[key]);
                        if (value != null)
                        {
                            inherited.rrvgvv(PdfiFrame.mmequg[key], value);
                        }
                    }

                    // The mmequg values of every node on the way down accumulate in inherited, so
                    // deeper values overwrite shallower ones.
                    iodgec kids = new iodgec(((iodgnr)PdfiFrame.nidldc(node.rrvgve(iodgph.sgokuz))).kghcbi);
                    while (kids.wgxnwu())
                    {
                        iodgre kid = (iodgre)kids.wgxnwv();
                        iodgok kidDictionary = (iodgok)PdfiFrame.nidlcz(kid);
                        // nidldc may change hagqgw.mmequm, so its value is saved here and restored
                        // afterwards.
                        int current = hagqgw.mmequm;
                        iodgpm count = PdfiFrame.nidldc(kidDictionary.rrvgve(iodgph.sgoknw));
                        hagqgw.mmequm = current;
                        int pages = 1;
                        // Only a count of type 2 supplies a size. Any other kid, including one
                        // with no count, takes one slot.
                        if (count != null && count.jygrdc == 2)
                        {
                            pages = ((iodgpk)count).jbycgu;
                        }

                        if (index < first + pages)
                        {
                            // A kid without a count is returned as the leaf, after the accumulated
                            // values are merged into it.
                            if (count == null)
                            {
                                kidDictionary.rrvgvu(inherited);
                                return kid;
                            }
                            // nidldr runs for every kid passed over or descended into, but not for
                            // the leaf that is returned.
                            hagqgw.nidldr();
                            // A node reached twice means a cycle, and null is returned instead of
                            // looping.
                            if (!visited.Add(kid.xhbphd))
                            {
                                return null;
                            }
                            node = kidDictionary;
                            break;
                        }

                        hagqgw.nidldr();
                        first += pages;
                    }
                }
            }

            /// <summary>
            /// position is one-based on entry. In list mode, a position past the end appends.
            /// </summary>
            internal void InsertPage(int position, iodgre page)
            {
                position = position - 1;
                if (hagqgx != null)
                {
                    if (position < hagqgx.Count)
                    {
                        hagqgx.Insert(position, page);
                    }
                    else
                    {
                        hagqgx.Add(page);
                    }
                    return;
                }

                // hagqgz is raised before the check, so PageCount already includes the new page.
                hagqgz += 1;
                if (position >= PageCount)
                {
                    hagqgy[PageCount] = page.xhbphd;
                    hagqgu = -1;
                    return;
                }

                // The map is rebuilt with every key at or above position shifted up by one. For
                // example, keys 0, 1 and 2 with an insert at 1 become 0, 2 and 3, and the new page
                // takes key 1.
                iodgmz map = new iodgmz((hagqgy.hxnmli + 1) * 2);
                iodgmz.htaymk entries = hagqgy.rbnicg();
                while (entries.qpsqlp())
                {
                    iodgmz.htaymj entry = entries.qpsqlq();
                    int key = entry.rpksxi;
                    map[key >= position ? key + 1 : key] = entry.rpksxj;
                }
                map[position] = page.xhbphd;
                hagqgy = map;
            }

            /// <summary>
            /// hagqgt guards against a second call, so rbnicc runs at most once.
            /// </summary>
            internal void FreezeObjectMap()
            {
                if (hagqgy != null && !hagqgt)
                {
                    hagqgt = true;
                    hagqgy.rbnicc();
                }
            }

            /// <summary>
            /// Does nothing if the list already exists. Building the list drops the map, so list
            /// mode replaces map mode.
            /// </summary>
            internal void BuildPageList()
            {
                if (hagqgx != null)
                {
                    return;
                }
                hagqgy = null;
                hagqgx = new ArrayList();
                hagqgv = new ArrayList();
                pagePath = new HashSet<int>();
                CollectPages((iodgre)hagqgw.mmequz.rrvgve(iodgph.sgokgv));
                pagePath = null;
                hagqgv = null;
                // The collected leaf total is written under sgoknw of hagqgw.mmequs.
                hagqgw.mmequs.rrvgvv(iodgph.sgoknw, new iodgpk(hagqgx.Count));
            }

            /// <summary>
            /// Nulling the list first forces BuildPageList to walk the tree again.
            /// </summary>
            internal void ResetPageList()
            {
                hagqgx = null;
                BuildPageList();
            }

            /// <summary>
            /// pageNumbers are one-based. Out-of-range numbers and repeats are dropped while
            /// first-seen order is kept, so with 5 pages the input [3,1,3,9] keeps [3,1].
            /// </summary>
            internal void KeepPages(ArrayList pageNumbers)
            {
                iodgmz kept = new iodgmz();
                ArrayList order = new ArrayList();
                int count = PageCount;
                foreach (int number in pageNumbers)
                {
                    if (number >= 1 && number <= count && !kept.rbnicf(number))
                    {
                        kept[number] = 1;
                        order.Add(number);
                    }
                }

                if (hagqgw.mmequq)
                {
                    for (int number = 1; number <= count; number++)
                    {
                        xhujzd(number);
                        ClearCurrentPage();
                    }
                }

                iodgre root = (iodgre)hagqgw.mmequz.rrvgve(iodgph.sgokgv);
                iodgok rootDictionary = (iodgok)PdfiFrame.nidlcz(root);
                ArrayList pages = new ArrayList(order.Count);
                iodgnr kids = new iodgnr();
                foreach (int number in order)
                {
                    iodgre page = xhujzd(number);
                    ClearCurrentPage();
                    kids.mbmhea((iodgpm)page);
                    pages.Add(page);
                    // Every kept page is pointed at the root, so the tree becomes a single level
                    // under it.
                    GetPageDictionary(number).rrvgvv(iodgph.sgokyt, root);
                }

                iodglm pageData = hagqgw.pgilng;
                bool hasPageData = pageData.ecaeps.Count > 0;
                // This loop still looks pages up by their original numbers, because hagqgx is
                // replaced only afterwards.
                for (int number = 1; number <= count; number++)
                {
                    if (!kept.rbnicf(number))
                    {
                        if (hasPageData)
                        {
                            pageData.mrdoha(number);
                        }
                        int objectNumber = xhujzd(number).xhbphd;
                        hagqgw.mmequu[objectNumber] = null;
                        if (hagqgw.mmequq)
                        {
                            // Each object number owns the pair of slots at 2n and 2n+1 in mmeqvu.
                            hagqgw.mmeqvu[objectNumber * 2] = -1;
                            hagqgw.mmeqvu[objectNumber * 2 + 1] = 0;
                        }
                    }
                }

                // The root's count and kids are replaced together, and the map is dropped.
                rootDictionary.rrvgvv(iodgph.sgoknw, new iodgpk(order.Count));
                rootDictionary.rrvgvv(iodgph.sgokuz, kids);
                hagqgx = pages;
                hagqgy = null;
            }

            internal int PageCount
            {
                // Uses the list count when the list exists, and otherwise hagqgz.
                get
                {
                    if (hagqgx != null)
                    {
                        return hagqgx.Count;
                    }
                    return hagqgz;
                }
            }

            public iodgok GetPageDictionary(int number)
            {
                return (iodgok)PdfiFrame.nidlcz(xhujzd(number));
            }

            /// <summary>
            /// The dictionary is fetched before ReleasePage, since the release can remove the
            /// page's map entry.
            /// </summary>
            public iodgok TakePageDictionary(int number)
            {
                iodgok page = GetPageDictionary(number);
                ReleasePage(number);
                return page;
            }

            public iodgre TakePageNode(int number)
            {
                iodgre page = xhujzd(number);
                ReleasePage(number);
                return page;
            }

            /// <summary>
            /// Acts only in map mode, and only for an in-range one-based number whose zero-based
            /// index equals hagqgu. For example, number 3 acts only when hagqgu is 2. When it acts,
            /// it points mmequm at the mapped object, calls nidldr, and removes the entry.
            /// </summary>
            public void ReleasePage(int number)
            {
                if (hagqgy == null)
                {
                    return;
                }
                number -= 1;
                if (number < 0 || number >= PageCount)
                {
                    return;
                }
                if (number != hagqgu)
                {
                    return;
                }
                hagqgu = -1;
                hagqgw.mmequm = hagqgy[number];
                hagqgw.nidldr();
                hagqgy.rbnicj(number);
            }

            /// <summary>
            /// In map mode this forgets the held position, so a later ReleasePage for it does
            /// nothing.
            /// </summary>
            public void ClearCurrentPage()
            {
                if (hagqgy == null)
                {
                    return;
                }
                hagqgu = -1;
            }
        }
    }
}
