/*
 * Pairs integer code arrays with text in two parallel lists.
 */
namespace IronOcr.Extensions
{
    internal sealed class CodeTextTable
    {
        private void AddEntry(int[] codes, string text)
        {
            // Appending to both lists together keeps each entry's codes and text at one shared
            // index.
            entryCodes.Add(codes);
            entryTexts.Add(text);
        }
        private System.Collections.Generic.List<int[]> entryCodes = new System.Collections.Generic.List<int[]>();
        private System.Collections.Generic.List<string> entryTexts = new System.Collections.Generic.List<string>();
    }
}
