/*
 * Turns the pages of a result model found in the service registry into child nodes under the base
 * class's Node. Serialize looks up the model, stores it in the model field, and hands a new list
 * to SerializePages, which builds each page with SerializeCore. If a page throws, ReportError
 * records it and that page is left out, so the remaining pages are still written. SerializeCore
 * writes a page's simple fields, then its tags, layout, format, regions, lines and words when
 * present, locking each item's resources while it reads them. Scores come from dictionaries held
 * on each page and are filtered by item name and by the settings' key filter.
 */
using IronOcr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


namespace IronOcr.Extensions
{
    /// <summary>
    /// Serializes the pages of the registered result model
    /// </summary>
    internal sealed class PageResultSerializer : XmlSerializerBase
    {
        /// <summary>
        /// Options read during SerializeCore and AddScores: the two score switches and the category
        /// key filter.
        /// </summary>
        private SerializerSettings settings;
        /// <summary>
        /// Assigned only in Serialize before SerializePages runs, so the other methods depend on
        /// Serialize being the entry point.
        /// </summary>
        private ResultModel model;

        public PageResultSerializer(XmlDataNode node, SerializerSettings settings) : base(node)
        {
            this.settings = settings;
        }

        public override void Serialize()
        {
            List<XmlDataNode> pages;
            // The model is looked up when Serialize is called, not passed in. If none is
            // registered, nothing is added to Node, not even an empty Pages child.
            ResultModel resolved = (ResultModel)ServiceRegistry.Current.GetService(typeof(ResultModel));
            if (resolved == null) return;

            model = resolved;

            pages = new List<XmlDataNode>();
            SerializePages(pages);
            // The Pages child is added even when the list is empty, for example when the model has
            // no pages or every page failed.
            Node.AddChild(TagString.Pages.ToString(), pages);
        }

        private void SerializePages(List<XmlDataNode> pages)
        {
            using (var e = model.Pages.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    PageResult p = e.Current;

                    // The page node joins the list only after SerializeCore returns, so a page
                    // that throws partway through leaves no partial node in the output.
                    XmlDataNode page = new XmlDataNode();
                    try
                    {
                        SerializeCore(page, p);
                        pages.Add(page);
                    }
                    catch (Exception ex)
                    {
                        // The failure is reported and the loop continues with the next page.
                        ReportError(ex);
                    }

                }
            }
        }

        private void SerializeCore(XmlDataNode page, PageResult pageResult)
        {
            ICollection<string> tags;

            var content = pageResult.Content;

            // A page without content produces an empty node, which SerializePages still adds to
            // the list.
            if (content == null) return;

            page.AddValue(TagString.Value.ToString(), content.Value);
            tags = content.Tags;
            page.AddText(TagString.Title.ToString(), content.Title);
            page.AddText(TagString.Text.ToString(), content.Text);
            page.AddValue(TagString.Index.ToString(), content.Index);

            // Null and empty tag collections both produce no Tags child.
            if (tags != null && tags.Count != 0)
            {
                XmlStringList tagList = new XmlStringList();
                foreach (var tag in tags)
                {
                    tagList.Add(tag);
                }
                page.AddChild(TagString.Tags.ToString(), tagList);
            }

            PageLayout layout = content.Layout;
            if (layout != null)
            {
                XmlDataNode layoutNode = new XmlDataNode();
                layoutNode.AddValue(TagString.Kind.ToString(), layout.Kind);
                layoutNode.AddValue(TagString.Source.ToString(), layout.Source);
                layoutNode.AddValue(TagString.Name.ToString(), layout.Name);
                layoutNode.AddValue(TagString.Text.ToString(), layout.Text);
                page.AddChild(TagString.Layout.ToString(), layoutNode);
            }

            PageFormat format = content.Format;
            if (format != null)
            {
                XmlDataNode formatNode = new XmlDataNode();
                formatNode.AddValue(TagString.Name.ToString(), format.Name);
                formatNode.AddValue(TagString.Text.ToString(), format.Text);
                formatNode.AddValue(TagString.Version.ToString(), format.Version);
                page.AddChild(TagString.Format.ToString(), formatNode);
            }

            // Each region's lockable resources are locked before its fields are read and unlocked
            // in finally, so the locks are released even if a read or AddScores throws. That
            // exception then reaches SerializePages and drops the whole page.
            ICollection<RegionResult> regions = content.Regions;
            if (regions != null && regions.Count != 0)
            {
                List<XmlDataNode> regionNodes = new List<XmlDataNode>();
                foreach (var region in regions)
                {
                    var m = new XmlDataNode();
                    AcquireResources(region.Resources);
                    try
                    {
                        m.AddValue(TagString.Text.ToString(), region.Text);
                        m.AddChild(TagString.Name.ToString(), region.Name);
                        m.AddValue(TagString.Value.ToString(), region.Value);

                        // Only score entries whose key ItemName equals this region's Name are
                        // written.
                        if (settings.IncludeRegionScores)
                            AddScores(m, region.Name, pageResult.RegionScores);
                    }
                    finally
                    {
                        ReleaseResources(region.Resources);
                    }
                    regionNodes.Add(m);

                }

                if (regionNodes.Count > 0)
                {
                    page.AddChild(TagString.Regions.ToString(), regionNodes);
                }
            }

            ICollection<LineResult> lines = content.Lines;
            if (lines != null && lines.Count != 0)
            {
                List<XmlDataNode> lineNodes = new List<XmlDataNode>();
                foreach (var line in lines)
                {
                    var m = new XmlDataNode();
                    AcquireResources(line.Resources);
                    try
                    {
                        m.AddValue(TagString.Text.ToString(), line.Text);
                        m.AddChild(TagString.Name.ToString(), line.Name);
                        m.AddValue(TagString.Value.ToString(), line.Value);

                        // Lines use the same IncludeRegionScores switch as regions but read their
                        // entries from LineScores.
                        if (settings.IncludeRegionScores)
                            AddScores(m, line.Name, pageResult.LineScores);
                    }
                    finally
                    {
                        ReleaseResources(line.Resources);
                    }
                    lineNodes.Add(m);

                }

                if (lineNodes.Count > 0)
                {
                    page.AddChild(TagString.Lines.ToString(), lineNodes);
                }
            }

            // Words differ from regions and lines: they write Bounds, formatted by NodeFormatter
            // with a table constant, instead of Value. Their scores depend on IncludeWordScores.
            ICollection<WordResult> words = content.Words;
            if (words != null && words.Count != 0)
            {
                List<IXmlItem> wordNodes = new List<IXmlItem>();
                foreach (var word in words)
                {
                    var m = new XmlDataNode();
                    AcquireResources(word.Resources);
                    try
                    {
                        m.AddValue(TagString.Text.ToString(), word.Text);
                        m.AddChild(TagString.Name.ToString(), word.Name);
                        m.AddChild(TagString.Bounds.ToString(), NodeFormatter.Format(word.Bounds, ConstantTable.Get(91)));

                        if (settings.IncludeWordScores)
                            AddScores(m, word.Name, pageResult.WordScores);
                    }
                    finally
                    {
                        ReleaseResources(word.Resources);
                    }
                    wordNodes.Add(m);

                }

                if (wordNodes.Count > 0)
                {
                    page.AddChild(TagString.Words.ToString(), wordNodes);
                }
            }
        }



        /// <summary>
        /// Builds a Scores child with one node for each entry whose key names this item and, when
        /// the filter has entries, whose Category appears in it. Example: with keys (A, x), (A, y)
        /// and (B, x), name A and filter [x], only (A, x) is written. With a null or empty filter,
        /// both A entries are written.
        /// </summary>
        private void AddScores(XmlDataNode node, string name, IDictionary<ScoreKey, ScoreEntry> scores)
        {
            if (scores.Count == 0)
            {
                return;
            }

            // Copying into a list makes a null filter behave like an empty one, which lets every
            // category through.
            var keyFilter = new List<string>();
            if (settings.KeyFilter != null)
            {
                keyFilter.AddRange(settings.KeyFilter);
            }

            var scoreNodes = new List<XmlDataNode>();
            foreach (var scorePair in scores)
            {
                var key = scorePair.Key;

                if (key.ItemName != name)
                {
                    continue;
                }


                // Category matching uses List.Contains, so it is an exact, case-sensitive string
                // comparison.
                if (keyFilter.Count > 0 && !keyFilter.Contains(key.Category))
                {
                    continue;
                }

                var entry = scorePair.Value;
                var m = new XmlDataNode();
                AddScore(m, entry);
                scoreNodes.Add(m);

            }

            // When no entry matched, no Scores child is added at all.
            if (scoreNodes.Count > 0)
            {
                node.AddChild(TagString.Scores.ToString(), scoreNodes);
            }
        }

        /// <summary>
        /// Writes the five fields of one score entry onto a node of its own, one node per entry.
        /// </summary>
        private void AddScore(XmlDataNode node, ScoreEntry entry)
        {
            node.AddChild(TagString.Score.ToString(), entry.Score);
            node.AddValue(TagString.Confidence.ToString(), entry.Confidence);
            node.AddChild(TagString.Expected.ToString(), entry.Expected);
            node.AddValue(TagString.Actual.ToString(), entry.Actual);
            node.AddChild(TagString.Matched.ToString(), entry.Matched);
        }

        /// <summary>
        /// Locks each resource that implements ILockable and skips the rest. Callers pair it with
        /// ReleaseResources on the same sequence inside finally.
        /// </summary>
        private void AcquireResources(IEnumerable<IResource> resources)
        {
            foreach (var resource in resources)
            {
                var lockable = resource as ILockable;
                if (lockable != null)
                {
                    lockable.Lock();
                }
            }
        }

        /// <summary>
        /// Walks the sequence again and unlocks the lockable resources in the same order they were
        /// locked.
        /// </summary>
        private void ReleaseResources(IEnumerable<IResource> resources)
        {
            foreach (var resource in resources)
            {
                var lockable = resource as ILockable;
                if (lockable != null)
                {
                    lockable.Unlock();
                }
            }
        }
    }
}
