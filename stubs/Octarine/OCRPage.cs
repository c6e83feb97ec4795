// Stands in for the Octarine OCR host program: a recognised page, the image and the text boxes found on it.
using System.Collections.Generic;
using System.Drawing;

namespace Octarine
{
    public enum OCRFragmentType
    {
        ENGINE_F
    }

    public class OCRFragment
    {
        public string Text;
        public Rectangle Box;
        public OCRFragmentType Type;
    }

    public class OCRPage
    {
        public readonly Image Image;
        public readonly List<OCRFragment> Fragments = new List<OCRFragment>();

        public OCRPage(Image image)
        {
            Image = image;
        }

        public void AddFragment(string text, int left, int top, int right, int bottom, OCRFragmentType type)
        {
            Fragments.Add(new OCRFragment { Text = text, Box = Rectangle.FromLTRB(left, top, right, bottom), Type = type });
        }
    }
}
