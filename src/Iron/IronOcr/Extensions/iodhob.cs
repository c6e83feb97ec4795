namespace IronOcr.Extensions{internal sealed class TextSpan
{private int start;private int length;private string text;public int Start{get{return start;}set{start=value;}}public int Length{get{return length;}set{length=value;}}public string Text{get{return text;}set{text=value;}}public TextSpan(){}}}
