using System.Collections.Generic;
namespace IronOcr.Extensions{internal sealed class TrieNode
{private SortedList<byte,TrieNode>children;private int depth;private List<string>values;private TrieNode parent;public TrieNode(){}public SortedList<byte,TrieNode>Children{get{return children;}set{children=value;}}public int Depth{get{return depth;}set{depth=value;}}public List<string>Values{get{return values;}set{values=value;}}public TrieNode Parent{get{return parent;}set{parent=value;}}}}
