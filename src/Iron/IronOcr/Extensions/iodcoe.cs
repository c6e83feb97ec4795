/*
 * Builds a tree of keyed entries from a document found through iodcnh.ugvlvc. yowfuf looks up the
 * iodcop, registers a page list on hyavqu, and CollectPages fills that list with one iodcqg per
 * page. WritePage writes a page's scalar values, its word list, optional primary and secondary
 * entries, and then per-block, per-line and per-item entries whose detail depends on flags in
 * settings. WriteRegions attaches the region bounds whose key matches an element's name, and
 * BeginScopes/EndScopes bracket the writing of each element. The source field is set in yowfuf and
 * read by CollectPages, so yowfuf must run first.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class iodcoe : iodcnz
    {
        /// <summary>
        /// Only read after construction: uiiaqr gates the detail for blocks and lines, uiiaqs gates
        /// it for items, and uiiaqu limits which regions WriteRegions keeps.
        /// </summary>
        private iodcow settings;
        /// <summary>
        /// Assigned by yowfuf only after the lookup succeeds and null until then, so CollectPages
        /// depends on yowfuf having run.
        /// </summary>
        private iodcop source;

        /// <summary>
        /// data goes to the base class; settings is kept and consulted for every page written.
        /// </summary>
        public iodcoe(iodcqg data, iodcow settings) : base(data)
        {
            this.settings = settings;
        }

        public override void yowfuf()
        {
            iodcop document = (iodcop)iodcnh.ugvlvc.xkpdtw(typeof(iodcop));
            // When no iodcop is found the method returns before registering anything, so no page
            // list is added at all.
            if (document == null)
            {
                return;
            }

            this.source = document;
            List<iodcqg> pages = new List<iodcqg>();
            // The list is handed over while still empty and filled afterwards by CollectPages,
            // which adds to this same list object.
            hyavqu.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 61718), IronOcr.Extensions.iodiil.agynah(791)), pages);
            this.CollectPages(pages);
        }

        private void CollectPages(List<iodcqg> pages)
        {
            foreach (iodcou page in this.source.yrndkq)
            {
                iodcqg entry = new iodcqg();
                try
                {
                    // Add comes after WritePage, so a page whose writing throws is reported
                    // through isntqo and left out, while the remaining pages are still processed.
                    this.WritePage(entry, page);
                    pages.Add(entry);
                }
                catch (Exception ex)
                {
                    this.isntqo(ex);
                }
            }
        }

        private void WritePage(iodcqg target, iodcou page)
        {
            // Returning here does not throw, so CollectPages still adds this page as an empty
            // entry.
            if (page.agetgy == null)
            {
                return;
            }

            iodcrr content = page.agetgy;
            target.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 58300), IronOcr.Extensions.iodiil.agynah(792)), content.niuwrn);
            target.qryabq(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 60990), IronOcr.Extensions.iodiil.agynah(793)), content.niuwrl);
            target.qryabq(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 57955), IronOcr.Extensions.iodiil.agynah(794)), content.niuwrm);
            target.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59408), IronOcr.Extensions.iodiil.agynah(795)), (object)content.niuwro);

            // Words are copied into an iodcqf; a null or empty collection leaves the key out
            // rather than writing an empty list.
            ICollection<string> words = content.niuwrs;
            if (words != null && words.Count != 0)
            {
                iodcqf wordList = new iodcqf();
                foreach (string word in words)
                {
                    wordList.Add(word);
                }

                target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 62426), IronOcr.Extensions.iodiil.agynah(796)), wordList);
            }

            iodcrt primary = content.niuwrq;
            // A nested entry is written only when primary exists; otherwise the key is absent, and
            // the same holds for secondary below.
            if (primary != null)
            {
                iodcqg primaryEntry = new iodcqg();
                primaryEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59130), IronOcr.Extensions.iodiil.agynah(797)), primary.Name);
                primaryEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 60990), IronOcr.Extensions.iodiil.agynah(793)), primary.bpwlaq);
                primaryEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 63494), IronOcr.Extensions.iodiil.agynah(798)), primary.bpwlar);
                primaryEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 58411), IronOcr.Extensions.iodiil.agynah(799)), primary.bpwlas);
                target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 61638), IronOcr.Extensions.iodiil.agynah(800)), primaryEntry);
            }

            iodcrx secondary = content.niuwrr;
            if (secondary != null)
            {
                iodcqg secondaryEntry = new iodcqg();
                secondaryEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59130), IronOcr.Extensions.iodiil.agynah(797)), secondary.Name);
                secondaryEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59712), IronOcr.Extensions.iodiil.agynah(801)), secondary.rufkda);
                secondaryEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 60990), IronOcr.Extensions.iodiil.agynah(793)), secondary.rufkcz);
                target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 58065), IronOcr.Extensions.iodiil.agynah(802)), secondaryEntry);
            }

            ICollection<iodcpg> blocks = content.niuwrw;
            // Each block yields one entry; with uiiaqr off, that entry holds only oxiogt.
            if (blocks.Count != 0)
            {
                List<iodcqg> blockEntries = new List<iodcqg>();
                foreach (iodcpg block in blocks)
                {
                    iodcqg blockEntry = new iodcqg();
                    // BeginScopes runs before the try and EndScopes runs in finally, so a begun
                    // element is ended even when writing throws; the exception still reaches
                    // CollectPages, which then drops the whole page.
                    this.BeginScopes(block.oxiogs);
                    try
                    {
                        blockEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 60990), IronOcr.Extensions.iodiil.agynah(793)), block.oxiogt);
                        if (this.settings.uiiaqr)
                        {
                            blockEntry.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59130), IronOcr.Extensions.iodiil.agynah(797)), block.Name);
                            blockEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59408), IronOcr.Extensions.iodiil.agynah(795)), (object)block.oxiogu);
                            // Blocks take their regions from page.agethc, lines take theirs from
                            // agetha, and items take theirs from agethb.
                            this.WriteRegions(blockEntry, block.Name, page.agethc);
                        }
                    }
                    finally
                    {
                        this.EndScopes(block.oxiogs);
                    }

                    blockEntries.Add(blockEntry);
                }

                if (blockEntries.Count != 0)
                {
                    target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 61698), IronOcr.Extensions.iodiil.agynah(803)), blockEntries);
                }
            }

            ICollection<iodcrl> lines = content.niuwru;
            // Lines follow the same pattern as blocks, with the same uiiaqr flag and scope
            // bracketing, but a null collection is skipped here.
            if (lines != null && lines.Count != 0)
            {
                List<iodcqg> lineEntries = new List<iodcqg>();
                foreach (iodcrl line in lines)
                {
                    iodcqg lineEntry = new iodcqg();
                    this.BeginScopes(line.oxiogs);
                    try
                    {
                        lineEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 60990), IronOcr.Extensions.iodiil.agynah(793)), line.oxiogt);
                        if (this.settings.uiiaqr)
                        {
                            lineEntry.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59130), IronOcr.Extensions.iodiil.agynah(797)), line.Name);
                            lineEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59408), IronOcr.Extensions.iodiil.agynah(795)), (object)line.oxiogu);
                            this.WriteRegions(lineEntry, line.Name, page.agetha);
                        }
                    }
                    finally
                    {
                        this.EndScopes(line.oxiogs);
                    }

                    lineEntries.Add(lineEntry);
                }

                if (lineEntries.Count != 0)
                {
                    target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 57679), IronOcr.Extensions.iodiil.agynah(804)), lineEntries);
                }
            }

            ICollection<iodcrm> items = content.niuwrv;
            // Items are the last section, so returning here only skips them and every key written
            // above stays in place.
            if (items == null || items.Count == 0)
            {
                return;
            }

            List<iodcqd> itemEntries = new List<iodcqd>();
            foreach (iodcrm item in items)
            {
                iodcqg itemEntry = new iodcqg();
                this.BeginScopes(item.oxiogs);
                try
                {
                    itemEntry.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 60990), IronOcr.Extensions.iodiil.agynah(793)), item.oxiogt);
                    // Items use their own flag, uiiaqs, so item detail can be switched
                    // independently of blocks and lines.
                    if (this.settings.uiiaqs)
                    {
                        itemEntry.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 59130), IronOcr.Extensions.iodiil.agynah(797)), item.Name);
                        // cpjhxs is passed through iodcql.csihfu before it is stored.
                        itemEntry.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 57967), IronOcr.Extensions.iodiil.agynah(805)), iodcql.csihfu(item.cpjhxs, IronOcr.Extensions.iodiil.agynah(122)));
                        this.WriteRegions(itemEntry, item.Name, page.agethb);
                    }
                }
                finally
                {
                    this.EndScopes(item.oxiogs);
                }

                // Each entry goes into the list typed as iodcqd.
                itemEntries.Add((iodcqd)itemEntry);
            }

            if (itemEntries.Count != 0)
            {
                target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 58359), IronOcr.Extensions.iodiil.agynah(806)), itemEntries);
            }
        }

        /// <summary>
        /// Writes one nested entry per region whose key matches name and passes the optional uiiaqu
        /// filter; the key is omitted when nothing matches or regions is empty.
        /// </summary>
        private void WriteRegions(iodcqg target, string name, IDictionary<iodcot, iodcos> regions)
        {
            if (regions.Count == 0)
            {
                return;
            }

            // Rebuilt on each call from settings.uiiaqu; a null or empty setting leaves it empty,
            // which switches off the second filter.
            List<string> allowedKeys = new List<string>();
            if (this.settings.uiiaqu != null)
            {
                allowedKeys.AddRange(this.settings.uiiaqu);
            }

            List<iodcqg> regionEntries = new List<iodcqg>();
            foreach (KeyValuePair<iodcot, iodcos> pair in regions)
            {
                iodcot key = pair.Key;
                // Regions belonging to other elements are skipped; string != compares ordinally,
                // so case must match exactly.
                if (key.feokxu != name)
                {
                    continue;
                }

                // Example: with uiiaqu = ["a"] and two regions named for this element with feokxv
                // "a" and "b", only the "a" region is written; with uiiaqu empty, both are
                // written.
                if (allowedKeys.Count != 0 && !allowedKeys.Contains(key.feokxv))
                {
                    continue;
                }

                iodcos region = pair.Value;
                iodcqg regionEntry = new iodcqg();
                // Regions are written in the dictionary's enumeration order.
                this.WriteRegionBounds(regionEntry, region);
                regionEntries.Add(regionEntry);
            }

            if (regionEntries.Count != 0)
            {
                target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 58645), IronOcr.Extensions.iodiil.agynah(807)), regionEntries);
            }
        }

        /// <summary>
        /// Copies five region values: three through qryabo and two through qryabm.
        /// </summary>
        private void WriteRegionBounds(iodcqg target, iodcos region)
        {
            target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 58361), IronOcr.Extensions.iodiil.agynah(808)), region.jlkikq);
            target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 57851), IronOcr.Extensions.iodiil.agynah(809)), (object)region.jlkikr);
            target.qryabo(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 60139), IronOcr.Extensions.iodiil.agynah(810)), (object)region.jlkiks);
            target.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 58449), IronOcr.Extensions.iodiil.agynah(811)), (object)region.jlkiku);
            target.qryabm(IronOcr.Extensions.ioddbf.ucsqxp(IronOcr.Extensions.iodiio.agynar("", 61932), IronOcr.Extensions.iodiil.agynah(812)), (object)region.jlkikt);
        }

        /// <summary>
        /// Calls xmpvkr on each scope that is an iodcpe; scopes of any other kind are ignored.
        /// </summary>
        private void BeginScopes(IEnumerable<iodcmu> scopes)
        {
            foreach (iodcmu scope in scopes)
            {
                if (scope is iodcpe)
                {
                    ((iodcpe)scope).xmpvkr();
                }
            }
        }

        /// <summary>
        /// Mirrors BeginScopes with xmpvks and walks the scopes in the same forward order, not in
        /// reverse.
        /// </summary>
        private void EndScopes(IEnumerable<iodcmu> scopes)
        {
            foreach (iodcmu scope in scopes)
            {
                if (scope is iodcpe)
                {
                    ((iodcpe)scope).xmpvks();
                }
            }
        }
    }
}
