/*
 * Identifies file types from leading bytes by pairing a byte trie, for contiguous signatures
 * starting at offset zero, with a list of segmented collections checked at their own offsets. Add
 * sends segmented definitions to the collection list and parses the rest into a byte path whose
 * last node holds the comma-separated names. Match walks the trie first and consults the
 * collections only when the trie found nothing or every match is wanted, then removes duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace IronOcr.Assets.Extensions;

/// <summary>
/// File type signatures tool.
/// </summary>
internal sealed class SignatureTool
{
	public const string SignaturesReference = "https://en.wikipedia.org/wiki/List_of_file_signatures";

	private SignatureNode root;

	private List<SignatureCollection> collections;

	/// <summary>
	/// Signature collections matched by their segments.
	/// </summary>
	public List<SignatureCollection> Collections
	{
		get
		{
			return collections;
		}
		set
		{
			collections = value;
		}
	}

	/// <summary>
	/// Creates an instance of a file type signatures tool with an empty signature tree.
	/// </summary>
	public SignatureTool()
	{
		SignatureTool tool = this;
		SignatureNode node = new SignatureNode();
		// Index -1 places the root before byte zero, so its direct children get Index 0.
		node.Children = new SortedList<byte, SignatureNode>(80);
		node.Index = -1;
		tool.root = node;
		Collections = new List<SignatureCollection>(85);
	}

	/// <summary>
	/// Adds values for a signature.
	/// </summary>
	/// <param name="signature">Signature bytes.</param>
	/// <param name="values">Values.</param>
	public void Add(byte[] signature, string[] values)
	{
		// Recursion starts at the root with the first byte, so an empty signature throws on
		// signature[0].
		Add(signature, root, values, 0);
	}

	/// <summary>
	/// Adds a signature definition.
	/// </summary>
	/// <param name="definition">Definition.</param>
	public void Add(SignatureDefinition definition)
	{
		if (definition.IsSegmented)
		{
			HexadecimalTransformation.AddSignature(Collections, definition);
		}
		else
		{
			byte[] buffers = HexadecimalTransformation.ParseHex(definition.Hex);
			string[] values = definition.Names.Split(',');
			Add(buffers, values);
		}
	}

	/// <summary>
	/// Match values.
	/// </summary>
	/// <param name="buffer">The buffer.</param>
	/// <param name="allowRemainders">Whether to collect every match.</param>
	/// <returns>Matched value list.</returns>
	public List<string> Match(byte[] buffer, bool allowRemainders = false)
	{
		List<string> matches = new List<string>();
		Match(buffer, 0, root, matches, allowRemainders);
		// Without allowRemainders the collections serve only as a fallback when the trie matched
		// nothing.
		if (allowRemainders || !matches.Any())
		{
			matches.AddRange(HexadecimalTransformation.Match(Collections, buffer, allowRemainders));
		}
		if (allowRemainders && matches.Any())
		{
			// Distinct drops names reported by both the trie and a collection, or shared by
			// several nodes.
			matches = matches.Distinct().ToList();
		}
		return matches;
	}

	private void Add(byte[] signature, SignatureNode node, string[] values, int index)
	{
		SignatureNode child = null;
		if (node.Children == null)
		{
			// Capacity shrinks with depth: 100 at index 0, 50 at index 1, and 100/64 = 1.5625
			// rounds to 2 at index 6.
			node.Children = new SortedList<byte, SignatureNode>(Convert.ToInt32(100.0 / Math.Pow(2.0, index)));
		}
		if (!node.Children.ContainsKey(signature[index]))
		{
			child = new SignatureNode();
			child.Index = index;
			child.Parent = node;
			node.Children.Add(signature[index], child);
		}
		else if (!node.Children.TryGetValue(signature[index], out child))
		{
			throw new Exception(new byte[]
			{
				78, 111, 32, 115, 117, 99, 104, 32, 118, 97,
				108, 117, 101, 32, 123, 48, 125, 32, 105, 110,
				32, 102, 105, 108, 101, 32, 115, 105, 103, 110,
				97, 116, 117, 114, 101, 32, 116, 114, 101, 101,
				46, 10, 83, 101, 32, 123, 49, 125, 32, 102,
				111, 114, 32, 102, 105, 108, 101, 32, 116, 121,
				112, 101, 115, 32, 97, 110, 100, 32, 116, 104,
				101, 105, 114, 32, 115, 105, 103, 110, 97, 116,
				117, 114, 101, 115, 44, 32, 101, 103, 44, 32,
				119, 105, 107, 105, 112, 101, 100, 105, 97, 46,
				111, 114, 103, 46
			}.jydpnr(blocksSize: 117));
		}
		// Names attach only to the node of the final byte, so signatures with a shared prefix
		// share nodes, and one node can hold values and also have children.
		if (index == signature.Length - 1)
		{
			if (child.Values == null)
			{
				child.Values = new List<string>(18);
			}
			child.Values.AddRange(values);
			return;
		}
		Add(signature, child, values, index + 1);
	}

	private void Match(byte[] buffer, int index, SignatureNode node, List<string> matches, bool allowRemainders)
	{
		// The walk ends when the buffer runs out, so a buffer shorter than a signature never
		// matches it.
		if (buffer.Length == index)
		{
			return;
		}
		SignatureNode child;
		node.Children.TryGetValue(buffer[index], out child);
		if (child == null)
		{
			return;
		}
		// Values are met shortest signature first: with signatures 4D and 4D 5A, a buffer 4D 5A …
		// returns only the names of 4D unless allowRemainders is set.
		if (child.Values != null)
		{
			matches.AddRange(child.Values);
			if (!allowRemainders)
			{
				return;
			}
		}
		if (child.Children == null)
		{
			return;
		}
		Match(buffer, index + 1, child, matches, allowRemainders);
	}
}
