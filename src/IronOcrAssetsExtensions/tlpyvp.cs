/*
 * Builds a tree of tlpyxr nodes that describes every entry of a tlpywa registry found through
 * tlpyus.rgywif.vgnsyo. ybxhbq does the lookup, attaches an empty list to the base's ymmhcu node,
 * and then fills that list through CollectEntries. DescribeEntry writes one entry's header,
 * version, tags, members, properties and fields. For each member, property and field, its llceoj
 * items are activated while the node is written and deactivated afterwards. Mapping details are
 * added only when options.mqapvj is set, and options.mqapvi can narrow them further.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlpyvp : tlpyvk
	{
		/// <summary>
		/// Settings given to the constructor: mqapvj turns mapping output on, and mqapvi holds the
		/// optional filter values.
		/// </summary>
		private tlpywh options;

		/// <summary>
		/// Set only when the lookup in ybxhbq succeeds, so it stays null when no registry is found.
		/// </summary>
		private tlpywa registry;

		public tlpyvp(tlpyxr data, tlpywh options) : base(data)
		{
			this.options = options;
		}

		public override void ybxhbq()
		{
			tlpywa found = (tlpywa)tlpyus.rgywif.vgnsyo(typeof(tlpywa));
			// With no registry the method returns before it adds anything to ymmhcu.
			if (found == null)
			{
				return;
			}
			this.registry = found;
			List<tlpyxr> list = new List<tlpyxr>();
			// The list is attached first and filled after, by the next call.
			base.ymmhcu.pfpqtj(tlpziq.toyflg("d\u0085q 8̢\u0087\\\u009e\u009e\u0014s\u009e\u008e}5\u0084\u008bZ5ͼ\u0091A3شz", 62005), list);
			this.CollectEntries(list);
		}

		private void CollectEntries(List<tlpyxr> entries)
		{
			// One node per entry. A node is added only if DescribeEntry finishes, so a failing
			// entry is left out and the loop goes on with the next one.
			foreach (tlpywf entry in this.registry.nqjuof)
			{
				tlpyxr node = new tlpyxr();
				try
				{
					this.DescribeEntry(node, entry);
					entries.Add(node);
				}
				catch (Exception innerException)
				{
					// Hands the failure to the base's exception overload of ybxhbq rather than
					// stopping the loop.
					this.ybxhbq(innerException);
				}
			}
		}

		private void DescribeEntry(tlpyxr target, tlpywf entry)
		{
			tlpyzc details = entry.dwgrhs;
			if (details == null)
			{
				// Leaves the node empty, but the caller still adds it to the list.
				return;
			}
			target.pfpqth(tlpziq.toyflg("|\u0085Z5κ\u009as~\u0096ʉ", 59521), details.wxbxek);
			ICollection<string> tags = details.wxbxeo;
			target.pfpqth(tlpziq.toyflg("v\u0085e5Ψ\u0087t\u0086\u0084\\", 59877), details.wxbxei);
			target.pfpqth(tlpziq.toyflg("x\u0085w5ʸ\u0090r", 58387), details.wxbxeh);
			// wxbxej is written whenever the tag collection exists, even if it is empty; the tag
			// list itself needs at least one tag.
			if (tags != null)
			{
				target.pfpqth(tlpziq.toyflg("v\u0085@5γ\u0096~\u009e\u008at&", 62926), details.wxbxej);
			}
			if (tags != null && tags.Count > 0)
			{
				tlpyxq values = new tlpyxq();
				foreach (string tag in tags)
				{
					values.Add(tag);
				}
				target.pfpqtj(tlpziq.toyflg("", 57384), values);
			}
			tlpyze header = details.wxbxem;
			if (header != null)
			{
				tlpyxr headerNode = new tlpyxr();
				headerNode.pfpqth(tlpziq.toyflg("", 60291), header.opxjnh);
				headerNode.pfpqth(tlpziq.toyflg("m\u0085|5Ƿ\u0093l|\u0087ú\u0099\u007f", 58943), header.opxjnj);
				headerNode.pfpqth(tlpziq.toyflg("u\u0085K5ν\u0091\\rs\u007f", 61675), header.Name);
				headerNode.pfpqth(tlpziq.toyflg("x\u0085w5ʸ\u0090r", 58387), header.opxjng);
				target.pfpqtj(tlpziq.toyflg("w\u0085L5ͺ\u0096A\u008f~w\u0094", 58241), headerNode);
			}
			tlpyzi version = details.wxbxen;
			if (version != null)
			{
				tlpyxr versionNode = new tlpyxr();
				versionNode.pfpqth(tlpziq.toyflg("u\u0085K5ν\u0091\\rs\u007f", 61675), version.Name);
				versionNode.pfpqth(tlpziq.toyflg("x\u0085w5ʸ\u0090r", 58387), version.eisrcg);
				versionNode.pfpqth(tlpziq.toyflg("\u0080\u0085\u007f5αsz\u0091v", 62973), version.eisrch);
				target.pfpqtj(tlpziq.toyflg("c\u0085R5Ϧ\u0088r{@5Θ\u0080sur\u008a", 57648), versionNode);
			}
			ICollection<tlpywr> members = details.wxbxes;
			if (members.Count > 0)
			{
				List<tlpyxr> memberNodes = new List<tlpyxr>();
				foreach (tlpywr member in members)
				{
					tlpyxr memberNode = new tlpyxr();
					// Activation is paired with the Deactivate in finally, so the items are
					// deactivated even if writing the node throws. That exception then reaches
					// CollectEntries, which drops the whole entry.
					this.Activate(member.llceoj);
					try
					{
						memberNode.pfpqth(tlpziq.toyflg("x\u0085w5ʸ\u0090r", 58387), member.llceok);
						memberNode.pfpqtj(tlpziq.toyflg("u\u0085K5ν\u0091\\rs\u007f", 61675), member.Name);
						memberNode.pfpqth(tlpziq.toyflg("|\u0085Z5κ\u009as~\u0096ʉ", 59521), member.llceol);
						if (this.options.mqapvj)
						{
							// Members, properties and fields each pass a different dictionary from
							// the entry into DescribeMappings.
							this.DescribeMappings(memberNode, member.Name, (IDictionary<tlpywe, tlpywd>)entry.dwgrhu);
						}
					}
					finally
					{
						this.Deactivate(member.llceoj);
					}
					memberNodes.Add(memberNode);
				}
				// Each loop adds one node per item, so this list is empty only when the collection
				// was empty.
				if (memberNodes.Count > 0)
				{
					target.pfpqtj(tlpziq.toyflg("t\u0085N5̩\u0091f&ΟS\u009fv\u0084", 62223), memberNodes);
				}
			}
			ICollection<tlpyyw> properties = details.wxbxeq;
			if (properties != null && properties.Count > 0)
			{
				List<tlpyxr> propertyNodes = new List<tlpyxr>();
				foreach (tlpyyw property in properties)
				{
					tlpyxr propertyNode = new tlpyxr();
					this.Activate(property.llceoj);
					try
					{
						propertyNode.pfpqth(tlpziq.toyflg("x\u0085w5ʸ\u0090r", 58387), property.llceok);
						propertyNode.pfpqtj(tlpziq.toyflg("u\u0085K5ν\u0091\\rs\u007f", 61675), property.Name);
						propertyNode.pfpqth(tlpziq.toyflg("|\u0085Z5κ\u009as~\u0096ʉ", 59521), property.llceol);
						if (this.options.mqapvj)
						{
							this.DescribeMappings(propertyNode, property.Name, (IDictionary<tlpywe, tlpywd>)entry.dwgrhs);
						}
					}
					finally
					{
						this.Deactivate(property.llceoj);
					}
					propertyNodes.Add(propertyNode);
				}
				if (propertyNodes.Count > 0)
				{
					target.pfpqtj(tlpziq.toyflg("", 61296), propertyNodes);
				}
			}
			ICollection<tlpyyx> fields = details.wxbxer;
			if (fields != null && fields.Count > 0)
			{
				List<tlpyxo> fieldNodes = new List<tlpyxo>();
				foreach (tlpyyx field in fields)
				{
					tlpyxr fieldNode = new tlpyxr();
					this.Activate(field.llceoj);
					try
					{
						fieldNode.pfpqth(tlpziq.toyflg("x\u0085w5ʸ\u0090r", 58387), field.llceok);
						fieldNode.pfpqtj(tlpziq.toyflg("4'\u0094e=̌\u009c\u007f\u0091E)ӳ\u0096\u0096\u008e_\u00156۠\u009d\u0089", 62660), tlpyxw.ulljnq(field.kxgiyo, tlqbmv.cxgscu(28)));
						fieldNode.pfpqtj(tlpziq.toyflg("u\u0085K5ν\u0091\\rs\u007f", 61675), field.Name);
						if (this.options.mqapvj)
						{
							this.DescribeMappings(fieldNode, field.Name, (IDictionary<tlpywe, tlpywd>)entry.dwgrht);
						}
					}
					finally
					{
						this.Deactivate(field.llceoj);
					}
					fieldNodes.Add((tlpyxo)fieldNode);
				}
				if (fieldNodes.Count > 0)
				{
					target.pfpqtj(tlpziq.toyflg("", 61752), fieldNodes);
				}
			}
		}

		private void DescribeMappings(tlpyxr target, string memberName, IDictionary<tlpywe, tlpywd> mappings)
		{
			// An empty dictionary adds no key at all to the target.
			int count = mappings.Count;
			if (count == 0)
			{
				return;
			}
			List<string> filter = new List<string>();
			// An empty filter means every key rejgaz value is accepted.
			if (this.options.mqapvi != null)
			{
				filter.AddRange(this.options.mqapvi);
			}
			List<tlpyxr> nodes = new List<tlpyxr>();
			using (IEnumerator<KeyValuePair<tlpywe, tlpywd>> enumerator = mappings.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<tlpywe, tlpywd> keyValuePair = enumerator.Current;
					tlpywe key = keyValuePair.Key;
					// Example: with memberName "M" and filter ["a"], keys (M,a), (M,b) and (N,a)
					// give one node, for (M,a) only.
					if (key.rejgay != memberName)
					{
						continue;
					}
					if (filter.Count > 0 && !filter.Contains(key.rejgaz))
					{
						continue;
					}
					tlpyxr node = new tlpyxr();
					this.DescribeMapping(node, keyValuePair.Value);
					nodes.Add(node);
				}
			}
			// The list key is written only when at least one mapping matched.
			if (nodes.Count > 0)
			{
				target.pfpqtj(tlpziq.toyflg("d\u0085q 8ͥ\u0096p\u0092@5̾\u0088vr", 58542), nodes);
			}
		}

		private void DescribeMapping(tlpyxr target, tlpywd mapping)
		{
			target.pfpqtj(tlpziq.toyflg("h\u0085c5ͼ\u009a\u007f", 61329), mapping.jifxay);
			target.pfpqth(tlpziq.toyflg("l\u0095u1χ\u0085|r", 62093), mapping.jifxax);
			target.pfpqtj(tlpziq.toyflg("h\u0085c5ͼ\u009a\u007f", 60137), mapping.jifxax);
			target.pfpqth(tlpziq.toyflg("l\u0095p7ʴ\u0091~˅", 62175), mapping.jifxax);
			target.pfpqtj(tlpziq.toyflg("h\u0085c5ͼ\u009a\u007f", 62638), mapping.jifxax);
		}

		private void Activate(IEnumerable<tlpyuf> items)
		{
			using (IEnumerator<tlpyuf> enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					tlpyuf item = enumerator.Current;
					tlpywp activatable = item as tlpywp;
					// Items that are not tlpywp, including null items, are skipped, because `as`
					// gives null for them.
					if (activatable == null)
					{
						continue;
					}
					activatable.knodch();
				}
			}
		}

		private void Deactivate(IEnumerable<tlpyuf> items)
		{
			using (IEnumerator<tlpyuf> enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					tlpyuf item = enumerator.Current;
					tlpywp activatable = item as tlpywp;
					if (activatable == null)
					{
						continue;
					}
					// knodci is called in the same order in which Activate called knodch, not in
					// reverse.
					activatable.knodci();
				}
			}
		}
	}
}
